using UnityEngine;
using Random = UnityEngine.Random;

public class MenuMerryGoRound : MonoBehaviour
{
    public float RotationSpeed;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Speed is in degrees per second around the local up axis.
        transform.Rotate(Vector3.up * RotationSpeed * Time.deltaTime);
    }
}
