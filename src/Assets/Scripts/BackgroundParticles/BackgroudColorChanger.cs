/*
 * Cycles the camera background through the color array, blending from each color to the next over
 * lerpDuration seconds and starting again from the first color after the last. It needs at least
 * two colors.
 */
using UnityEngine;

public class BackgroudColorChanger : MonoBehaviour
{

    private float lerpDuration = 10;
    Camera cam;
    public Color[] color;
    Color currColor;
    float t;
    int i;
    bool flag;

    // Start is called before the first frame update
    void Start()
    {

        cam = GetComponent<Camera>();
        currColor = color[i];
    }

    // Update is called once per frame
    void Update()
    {
        if (currColor == color[i + 1])
            t = 0;
        // Once color[i+1] is reached, the blend restarts. With three colors the order is 0 to 1,
        // then 1 to 2, then a jump back to color 0 and on again.
        if (currColor == color[i + 1] && i < color.Length - 2)
            i++;
        else if (currColor == color[color.Length - 1])
            i = 0;
        currColor = Color.Lerp(color[i], color[i + 1], t);

        cam.backgroundColor = currColor;

        t += Time.deltaTime / lerpDuration;

        Debug.Log("CurrColor:" + currColor);
        Debug.Log("CamColor:" + cam.backgroundColor);

        if (i > color.Length - 1)
            i = 0;

    }
}
