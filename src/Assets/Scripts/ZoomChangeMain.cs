/*
 * Toggles the saved ZoomZ setting between 1 and 2 and shows it on the button as 1X or 2X. An unset
 * setting counts as 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZoomChangeMain : MonoBehaviour
{
    public Text zoomBtnText;
    private int zoomZ = 1;

    public void Start()
    {
        zoomZ = PlayerPrefs.GetInt("ZoomZ", 1);
        if (zoomZ == 1)
        {
            zoomBtnText.text = "1X";
        }
        else if (zoomZ == 2)
        {

            zoomBtnText.text = "2X";
        }
    }

    public void onZoomClick()
    {
        // The value is re-read from PlayerPrefs so each click starts from the saved setting. Any
        // other stored value is saved back unchanged.
        zoomZ = PlayerPrefs.GetInt("ZoomZ", 1);

        if (zoomZ == 1)
        {
            zoomZ = 2;
            zoomBtnText.text = "2X";

        }
        else if (zoomZ == 2)
        {
            zoomZ = 1;
            zoomBtnText.text = "1X";
        }


        PlayerPrefs.SetInt("ZoomZ", zoomZ);

    }
}
