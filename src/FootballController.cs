/*
 * Runs the football ball. Start records the spawn point. Hitting FailZoneTag or falling below -100
 * resets the goal count to zero and resets the ball, a RejectZone bounces it back, and entering
 * GoalZone counts a goal. A reset makes the ball kinematic again at its spawn point and enables
 * the arrow's shot. The counter text shows current over target goals each frame, and once the
 * player has won, the action button loads the Roundabout scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class FootballController : MonoBehaviour
{

    public GameObject arrow;
    
    private Vector3 initialPosition;

    public GameObject goalCounter;

    public int targetGoals = 5;

    private int currentGoals;

    public float rejectForce = 1000f;

    private bool playerWon;

    public GameObject dialogueCanvas;
    
    // Start is called before the first frame update
    void Start()
    {
        initialPosition = transform.position;
        goalCounter.GetComponent<Text>().text = currentGoals + "/" + targetGoals;
        playerWon = false;
        
    }

    // Update is called once per frame
    void Update()
    {
        if (!playerWon)
        {
            if (transform.position.y < -100)
            {
                currentGoals = 0;
                resetBall();
            }
        }
        else
        {
            if (Input.GetButtonDown("Action Button"))
            {
                BackToRoundabout();
            }
        }
        
        goalCounter.GetComponent<Text>().text = currentGoals + "/" + targetGoals;
    }

    void resetBall()
    {
            GetComponent<Rigidbody>().isKinematic = true;
            transform.position = initialPosition;
            arrow.GetComponent<FootballArrowController>().canShoot = true;
    }
    
    private void OnCollisionEnter(Collision collision)
    {
            resolveCollision(collision.transform.tag);
    }

    /// <summary>
    /// 2D triggers go through the same tag checks as 3D collisions.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
            resolveCollision(collision.transform.tag);
    }

    void resolveCollision(string tag)
    {
        if (tag == "FailZoneTag")
        {
            currentGoals = 0;
            resetBall();
        }

        if (tag == "RejectZone")
        {
            Rigidbody rb = GetComponent<Rigidbody>();
            rb.velocity = Vector3.zero;
            // Integer Random.Range(-1, 1) excludes 1, so the sideways part is -1 or 0. Velocity is
            // cleared first, so the push does not add to the incoming motion.
            rb.AddForce(rejectForce * new Vector3(Random.Range(-1, 1), 1f, -1f));
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "GoalZone")
        {
            currentGoals++;
            resetBall();
            PlayerWins();
        }

    }

    private void PlayerWins()
    {
        playerWon = true;
        dialogueCanvas.SetActive(true);
    }

    private void BackToRoundabout()
    {
        SceneManager.LoadScene("Roundabout");
    }

}
