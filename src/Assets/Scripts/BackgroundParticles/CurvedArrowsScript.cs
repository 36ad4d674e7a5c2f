/*
 * Shows this object only while the saved high score is 50 or less, checked once when the object
 * wakes.
 */
using UnityEngine;

public class CurvedArrowsScript : MonoBehaviour
{
    private void Awake()
    {
        if (PlayerPrefs.GetInt("HighScore", 0) <= 50)
            gameObject.SetActive(true);
        else
            gameObject.SetActive(false);


    }
}
