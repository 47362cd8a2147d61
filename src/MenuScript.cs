using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuScript : MonoBehaviour
{
    
    public GameObject MainMenuPanel;

    public GameObject StartPanel;
    
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void StartGame()
    {
        // The pref is written after LoadScene is called; the load takes effect when the frame
        // ends, so the roundabout still reads 0.
        SceneManager.LoadScene("Roundabout");
        PlayerPrefs.SetInt("RoundaboutEntryNumber", 0);
    }
}
