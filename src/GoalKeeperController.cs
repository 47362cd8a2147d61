/*
 * Slides the keeper along x at speed and flips its direction once it passes maxMovement on either
 * side, so it paces between about -maxMovement and maxMovement.
 */
using UnityEngine;

public class GoalKeeperController : MonoBehaviour
{
    public float speed = 10f;

    public float maxMovement = 10f;

    public int direction = 1;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        if (transform.position.x > maxMovement)
        {
            direction = -1;
        } else if (transform.position.x < -maxMovement)
        {
            direction = 1;
        }

        transform.position = new Vector3(transform.position.x + speed * direction * Time.deltaTime, transform.position.y, transform.position.z);
    }
}
