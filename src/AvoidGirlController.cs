using UnityEngine;

public class AvoidGirlController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter(Collider other)
    {
        // Both trigger callbacks turn the parent Cat away, so the cat keeps turning while it stays
        // inside this zone.
        GetComponentInParent<Cat>().redirectCat();
    }

    private void OnTriggerStay(Collider other)
    {
        
        GetComponentInParent<Cat>().redirectCat();
    }
}
