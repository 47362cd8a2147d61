/*
 * Drives the kid in the cat-chase scene. Until the player wins, the vertical and horizontal inputs
 * move it along z and x at kidSpeed, clamped to the square from -5 to 5. Touching the object named
 * Cat stops that cat and marks the win, which shows the dialogue and plays the caught sound. After
 * that, the action button returns to the Roundabout scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class CatChaseKid : MonoBehaviour
{
    public float kidSpeed;

    private bool playerWon;

    public GameObject dialogueCanvas;

    public GameObject catCaught;
    
    // Start is called before the first frame update
    void Start()
    {
        playerWon = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (!playerWon)
        {
            // Each direction is its own check, so holding both axes moves diagonally, and the step
            // is scaled by frame time so the speed does not depend on frame rate.
            if (Input.GetButton("Vertical") && Input.GetAxisRaw("Vertical") > 0)
            {
                // Example: with kidSpeed 3 and 0.02 s per frame the kid moves 0.06 per frame, so
                // from z 4.98 the clamp holds it at 5.
                transform.position = new Vector3(transform.position.x,
                    transform.position.y,
                    Mathf.Min(5f, transform.position.z + kidSpeed * Time.deltaTime));
            }

            if (Input.GetButton("Vertical") && Input.GetAxisRaw("Vertical") < 0)
            {
                transform.position = new Vector3(transform.position.x,
                    transform.position.y,
                    Mathf.Max(-5, transform.position.z - kidSpeed * Time.deltaTime));
            }

            if (Input.GetButton("Horizontal") && Input.GetAxisRaw("Horizontal") < 0)
            {
                transform.position = new Vector3(
                    Mathf.Max(-5, transform.position.x - kidSpeed * Time.deltaTime),
                    transform.position.y,
                    transform.position.z
                );
            }

            if (Input.GetButton("Horizontal") && Input.GetAxisRaw("Horizontal") > 0)
            {
                transform.position = new Vector3(
                    Mathf.Min(5, transform.position.x + kidSpeed * Time.deltaTime),
                    transform.position.y,
                    transform.position.z
                );
            }
        }
        else
        {
            if (Input.GetButtonDown("Action Button"))
            {
                BackToRoundabout();
            }
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Cat")
        {
            other.gameObject.GetComponent<Cat>().StopMoving();
            PlayerWins();
        }
    }

    private void PlayerWins()
    {
        playerWon = true;
        dialogueCanvas.SetActive(true);
        catCaught.GetComponent<AudioSource>().Play();

    }

    private void BackToRoundabout()
    {
        SceneManager.LoadScene("Roundabout");
    }
    
}
