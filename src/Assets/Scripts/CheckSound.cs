/*
 * Sets this object's Text to match the saved Sound setting, where an unset setting counts as on.
 * Any value other than 0 or 1 leaves the text unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckSound : MonoBehaviour
{
    void Start()
    {
        if (PlayerPrefs.GetInt("Sound", 1) == 1)
        {
            gameObject.GetComponent<Text>().text = "Sound : On";
        }
        else if (PlayerPrefs.GetInt("Sound", 1) == 0)
        {
            gameObject.GetComponent<Text>().text = "Sound : Off";

        }
    }
}
