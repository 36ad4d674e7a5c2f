using UnityEngine;

public class TutorialCameraFollowPlayer : MonoBehaviour
{
    private GameObject player;
    private Vector3 offset;
    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("TutorialPlayer");
        offset = player.transform.position - transform.position;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (player != null){
            Debug.Log("following player.");
            transform.position = player.transform.position - offset;
        }
        else{
            Debug.Log("not following player.");
        }
    }
}
