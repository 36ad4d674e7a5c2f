/*
 * Quits the application when the exit button is clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EndGame : MonoBehaviour
{
    public void onExitClick()
    {
        Application.Quit();
    }
}
