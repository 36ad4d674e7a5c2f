/*
 * Moves this object to a height and depth chosen by the saved ZoomZ and keeps its x: 1 gives y
 * 4.53 and z -8.97, and 2 gives y 3.24 and z -7.19. Any other value leaves the position alone.
 */
using UnityEngine;


public class ZoomPositionCamera : MonoBehaviour
{
    private float posY;
    private float posZ;
    private int zoomZ;
    /// <summary>
    /// Awake runs before any Start, so the position is set before other scripts read it in their
    /// Start.
    /// </summary>
    private void Awake()
    {
        zoomChange();
    }

    void Start()
    {
    }

    public void zoomChange()
    {
        zoomZ = PlayerPrefs.GetInt("ZoomZ", 1);
        if (zoomZ == 1)
        {

            posY = 4.53f;
            posZ = -8.97f;
            transform.position = new Vector3(transform.position.x, posY, posZ);
        }
        else if (zoomZ == 2)
        {
            posY = 3.24f;
            posZ = -7.19f;
            transform.position = new Vector3(transform.position.x, posY, posZ);
        }
    }
}
