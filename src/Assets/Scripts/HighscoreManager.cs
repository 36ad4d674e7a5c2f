/*
 * Keeps one instance alive across scene loads and stores the high score in PlayerPrefs under
 * "HighScore".
 */
using UnityEngine;

public class HighscoreManager : MonoBehaviour
{
    [HideInInspector]
    public static HighscoreManager instance;

    void Awake()
    {
        // The first instance to wake becomes the shared one. Any later copy destroys its own
        // object and returns before DontDestroyOnLoad.
        if (instance == null)
            instance = this;
        else
        {
            DestroyObject(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);

    }

    /// <summary>
    /// Zero, the default, clears the saved score. Any other value is saved only if it beats the
    /// stored one, so 40 against a stored 55 changes nothing.
    /// </summary>
    public void setHighscore(int score = 0)
    {
        if (score == 0)
            PlayerPrefs.SetInt("HighScore", 0);
        else if (score > PlayerPrefs.GetInt("HighScore", 0))
        {
            PlayerPrefs.SetInt("HighScore", score);
            Debug.Log("New HighScore:" + PlayerPrefs.GetInt("HighScore", 0));
        }
    }

    public int getHighscore()
    {
        if (PlayerPrefs.GetInt("HighScore", 0) == 0)
            return 0;
        else
            return PlayerPrefs.GetInt("HighScore", 0);
    }




}
