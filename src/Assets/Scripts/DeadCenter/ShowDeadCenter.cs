using UnityEngine;
using UnityEngine.SceneManagement;

public class ShowDeadCenter : MonoBehaviour
{
    public GameObject deadCenterUI;
    // Start is called before the first frame update
    void Start()
    {

    }

    public void deadCenter()
    {
        deadCenterUI.SetActive(true);

    }
}
