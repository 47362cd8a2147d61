/*
 * Sequences the roundabout hub between levels using the RoundaboutEntryNumber saved in
 * PlayerPrefs. The platform turns a quarter turn per entry. The first visit plays the dad line and
 * then a question before the spin slows, and reaching the end of LevelSceneArray loads the main
 * menu. Once the merry-go-round reports it has stopped, the matching kid speech and bubble play.
 * When that audio ends, LoadLevel saves the next entry number and loads that level's scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;



public class LevelManagerScript : MonoBehaviour
{
    private int RoundaboutEntryNumber;
    
    public string[] LevelSceneArray;

    public GameObject roundaboutObject;

    public GameObject dadSound;

    public GameObject dadBubble;

    public GameObject questionSound;

    public GameObject kid1Speech;

    public GameObject kid2Speech;

    public GameObject kid3Speech;

    private bool kidSpeechStarted;
    
    public ArrayList kidSpeeches;

    public GameObject[] kidsSpeechBubbles;

    public GameObject questionBubble;

    void Start()
    {
        kidSpeechStarted = false;
        RoundaboutEntryNumber = PlayerPrefs.GetInt("RoundaboutEntryNumber");
        // Example: entry 2 rotates the platform 180 degrees about its own position, so each visit
        // faces a different side.
        roundaboutObject.transform.RotateAround(roundaboutObject.transform.position, Vector3.up, 90 * RoundaboutEntryNumber);
        
        if (RoundaboutEntryNumber == 0)
        {
            PlayerPrefs.SetFloat("GameSpeed", 1f);
            dadSound.GetComponent<AudioSource>().Play();
        }
        else if (RoundaboutEntryNumber == LevelSceneArray.Length)
        {
            Debug.Log("END GAME");
            SceneManager.LoadScene("MainMenuScene");
        }
        else
        {
            dadBubble.SetActive(false);
            roundaboutObject.GetComponent<MerryGoRoundScript>().StartDecreasingSpeed();
        }

        kidSpeeches = new ArrayList();
        kidSpeeches.Add(kid1Speech.GetComponent<AudioSource>());
        kidSpeeches.Add(kid2Speech.GetComponent<AudioSource>());
        kidSpeeches.Add(kid3Speech.GetComponent<AudioSource>());
    }

    // Update is called once per frame
    void Update()
    {

        if (RoundaboutEntryNumber == 0)
        {
            if (dadSound.GetComponent<AudioSource>().isPlaying == false)
            {
                // The dad bubble is hidden on the first frame the dad sound is found finished, so
                // this branch runs only after the question has also finished playing.
                if (dadBubble.activeSelf == false && questionSound.GetComponent<AudioSource>().isPlaying == false)
                {
                    questionBubble.SetActive(false);
                    roundaboutObject.GetComponent<MerryGoRoundScript>().StartDecreasingSpeed();
                }
                else
                {
                    dadBubble.SetActive(false);
                    if (questionSound.GetComponent<AudioSource>().isPlaying == false)
                    {
                        questionSound.GetComponent<AudioSource>().Play();
                        questionBubble.SetActive(true);
                    }
                }
            }
        }
        
        if (RoundaboutEntryNumber != 0)
        {
            roundaboutObject.GetComponent<MerryGoRoundScript>().StartDecreasingSpeed();
        }

        if (roundaboutObject.GetComponent<MerryGoRoundScript>().RotationFinished())
        {
            if (kidSpeechStarted)
            {
                // Both lists are indexed by the entry number, so entry 0 uses kid1Speech and its
                // bubble.
                if (((AudioSource)kidSpeeches[RoundaboutEntryNumber]).isPlaying == false)
                {
                    LoadLevel();
                    
                } 
                
            }
            else
            {
                ((AudioSource)kidSpeeches[RoundaboutEntryNumber]).Play();
                kidsSpeechBubbles[RoundaboutEntryNumber].SetActive(true);
                kidSpeechStarted = true;
            }
        }
    }

    public void LoadLevel()
    {
        // The incremented number is saved before loading, so the next Start in the hub moves on to
        // the following entry.
        PlayerPrefs.SetInt("RoundaboutEntryNumber", RoundaboutEntryNumber + 1);
        SceneManager.LoadScene(LevelSceneArray[RoundaboutEntryNumber]);
    }
}
