/*
 * Exposes QuitGame, which exits the application through Application.Quit.
 */
using UnityEngine;

public class QuitGameScript : MonoBehaviour
{
    public void QuitGame()
    {
        Application.Quit();
    }

}
