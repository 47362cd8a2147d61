using UnityEngine;

public class AntiRotateSprite : MonoBehaviour
{
    
    // Start is called before the first frame update
    void Start()
    {
            
    }

    // Update is called once per frame
    void Update()
    {
        // Resets to the identity rotation every frame, so the sprite stays level whatever its
        // parent does.
        transform.rotation = Quaternion.identity;   
    }
}
