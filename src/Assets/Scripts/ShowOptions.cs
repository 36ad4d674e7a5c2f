/*
 * Loads scene build index 4 when the options button is clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ShowOptions : MonoBehaviour
{
    public void onOptionsClick()
    {
        SceneManager.LoadScene(4);
    }
}
