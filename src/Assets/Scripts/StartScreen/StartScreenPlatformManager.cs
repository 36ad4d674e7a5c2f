/*
 * Spawns an endless line of one platform prefab ahead of the TutorialPlayer-tagged object. Each
 * platform is 21.8 units further in z and 1.55 units higher than the one before. Start places
 * five, and Update swaps the oldest for a new one so five remain.
 */
using System.Collections.Generic;
using UnityEngine;

public class StartScreenPlatformManager : MonoBehaviour
{
    public GameObject platformPrefab;

    private Transform playerTransform;
    private float spawnZ;
    private float spawnY;
    private List<GameObject> activePlatforms;
    private float platformDestroyDist = -50;

    private float platformLength = 2.0f;
    private float platformsOnScreen = 5;
    private float spawnYOffset = 1.55f;
    private float spawnZOffset = 21.8f;

    // Start is called before the first frame update
    void Start()
    {
        activePlatforms = new List<GameObject>();
        playerTransform = GameObject.FindGameObjectWithTag("TutorialPlayer").transform;

        for (int i = 0; i < platformsOnScreen; i++)
        {
            createPlatform();
        }

    }

    // Update is called once per frame
    void Update()
    {
        // This reads player z + 50 > spawnZ - 10. After Start spawnZ is 109, so the first swap
        // comes once the player passes z 49.
        if (playerTransform.position.z - platformDestroyDist > spawnZ - platformsOnScreen * platformLength)
        {
            createPlatform();
            destroyPlatform();
        }
    }

    void createPlatform()
    {
        GameObject go;
        go = Instantiate(platformPrefab);
        go.transform.SetParent(transform);
        // The x is taken from the player at spawn time, so each platform lines up with where the
        // player is then.
        go.transform.position = new Vector3(playerTransform.position.x, spawnY, spawnZ);
        spawnY += spawnYOffset;
        spawnZ += spawnZOffset;
        activePlatforms.Add(go);
    }

    void destroyPlatform()
    {
        Destroy(activePlatforms[0]);
        activePlatforms.RemoveAt(0);
    }
}
