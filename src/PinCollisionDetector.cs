/*
 * Wins the globe game when the pin touches this trigger while the retry timer is still counting
 * down, which stops the timer and shows the dialogue. The action button then loads the main menu
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PinCollisionDetector : MonoBehaviour
{

    public GlobeRetryTimer timer;

    public GameObject dialogueCanvas;
    
    private bool playerWon;
    
    // Start is called before the first frame update
    void Start()
    {
        playerWon = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (playerWon && Input.GetButtonDown("Action Button"))
        {
            BackToRoundabout();
        }
    }

    private void OnTriggerStay(Collider other)
    {
        if (timer.hasFinished() == false)
        {
            timer.stop();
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
        // Despite its name, this loads the main menu.
        SceneManager.LoadScene("MainMenuScene");
    }
    
}
