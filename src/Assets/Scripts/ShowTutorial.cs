/*
 * Loads scene build index 3 when the tutorial button is clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ShowTutorial : MonoBehaviour
{
    public void showTutorial()
    {
        SceneManager.LoadScene(3);
    }
}
