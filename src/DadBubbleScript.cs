using UnityEngine;

public class DadBubbleScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // A fixed x tilt plus a small random z wobble of about plus or minus 2 degrees, in
        // radians, picked anew each frame.
        transform.rotation = new Quaternion (0.13962634f, 0f, Random.Range(-2f, 2f) * Mathf.PI / 180f, 1f);
    }
}
