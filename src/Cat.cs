/*
 * Moves the cat forward each frame while allowed, turning it randomly on any collision or when
 * redirectCat is called; StopMoving freezes it until R is pressed.
 */
using UnityEngine;

public class Cat : MonoBehaviour
{
    public float catSpeed;

    private bool canMove;
    // Start is called before the first frame update
    void Start()
    {
        canMove = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (canMove)
        {
            transform.Translate(Vector3.forward * Time.deltaTime * catSpeed);
        }

        if (Input.GetKeyDown(KeyCode.R))
        {
            canMove = true;
        }
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (canMove)
        {
            redirectCat();    
        }
        
    }

    private void OnCollisionStay(Collision collision)
    {
        if (canMove)
        {
            redirectCat();    
        }
        
    }

    public void redirectCat()
    {
        // Integer Random.Range excludes its upper bound, so each turn is 45 to 179 whole degrees
        // about the vertical axis.
        transform.RotateAround(transform.position, Vector3.up,
            Random.Range(45, 180));
    }

    public void StopMoving()
    {
        canMove = false;
    }
}
