/*
 * Applies the saved zoom setting to the main camera. A single persistent instance reruns Start
 * after every scene load. Only in build index 1 does it move the camera to one of two fixed height
 * and depth pairs chosen by ZoomZ.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OptionManager : MonoBehaviour
{
    [HideInInspector]
    public static OptionManager instance;

    private Camera mainCamera;
    private static int zoomZ = 1;
    private float posY = 4.0f;
    private float posZ = -9.0f;
    void Awake()
    {
        if (instance == null)
            instance = this;
        else
        {
            DestroyObject(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);
        SceneManager.sceneLoaded += (scene, mode) => Start();
    }

    // Start is called before the first frame update
    void Start()
    {
        // With no saved key this reads 0, which matches neither branch, so the camera keeps the
        // position the scene gave it.
        zoomZ = PlayerPrefs.GetInt("ZoomZ", 0);
        if(SceneManager.GetActiveScene().buildIndex == 1)
        {            
            mainCamera = Camera.main;
            if (zoomZ == 1)
            {
                posY = 4.0f;
                posZ = -9.0f;

                mainCamera.transform.position = new Vector3(mainCamera.transform.position.x, posY, posZ);
            }
            else if (zoomZ == 2)
            {
                posY = 3.24f;
                posZ = -7.19f;

                mainCamera.transform.position = new Vector3(mainCamera.transform.position.x, posY, posZ);
            }
        }
    }

}
