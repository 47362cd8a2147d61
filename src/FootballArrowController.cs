/*
 * Swings an aiming arrow back and forth about the world up axis. When the action button is
 * pressed, it launches the ball along the line from the arrow's pivot to its tip, and it does this
 * only once until canShoot is set again.
 */
using UnityEngine;

public class FootballArrowController : MonoBehaviour
{
    public GameObject ball;

    public GameObject arrowTip;

    public GameObject footballKickSound;

    public float speed = 10f;

    public float maxDegrees = 1f;

    public int direction = 1;

    public float shootingForce = 1f;

    public bool canShoot = true;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (canShoot && Input.GetButton("Action Button"))
        {
            Rigidbody rb = ball.GetComponent<Rigidbody>();
            rb.isKinematic = false;
            Vector3 forceVector = arrowTip.transform.position - transform.position;
            rb.AddForce(forceVector.normalized * shootingForce);
            canShoot = false;
            footballKickSound.GetComponent<AudioSource>().Play();

        }
    }
    
    void FixedUpdate()
    {
        
        // transform.rotation.y is the quaternion's y component, not an angle in degrees, so
        // maxDegrees is compared against that component.
        if (transform.rotation.y > maxDegrees)
        {
            direction = -1;
        } else if (transform.rotation.y < -maxDegrees)
        {
            direction = 1;
        }

        transform.Rotate(0, speed * direction * Time.deltaTime, 0, Space.World);
    }
}
