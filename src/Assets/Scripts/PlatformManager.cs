/*
 * Builds an endless climbing track of platforms ahead of the Player. Start places five platforms:
 * the first four from prefab 0 and the fifth random. Each platform sits 24 units further in z and
 * 1.9 units higher in y than the one before it. Update adds one platform ahead and removes the
 * oldest, so the list always holds five.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlatformManager : MonoBehaviour
{
    public GameObject[] platformPrefabs;

    private Transform playerTransform;
    private float spawnZ;
    private float spawnY;
    private List<GameObject> activePlatforms;
    private float platformDestroyDist = -50;

    private float platformLength = 2.0f;
    private float platformsOnScreen = 5;
    private float spawnYOffset = 1.9f;
    private float spawnZOffset = 24f;
    private int lastPlatfromIndex;

    // Start is called before the first frame update
    void Start()
    {
        activePlatforms = new List<GameObject>();
        playerTransform = GameObject.FindGameObjectWithTag("Player").transform;

        for (int i = 0; i < platformsOnScreen; i++)
        {
            if (i < 4)
            {
                createPlatform(0);
            }
            else
            {
                createPlatform(-1);
            }
        }

    }

    // Update is called once per frame
    void Update()
    {
        // Since platformDestroyDist is -50, this reads player z + 50 > spawnZ - 10. After Start
        // spawnZ is 120, so the first swap happens once the player passes z 60, and each later
        // swap comes 24 units further on.
        if (playerTransform.position.z - platformDestroyDist > spawnZ - platformsOnScreen * platformLength)
        {
            createPlatform();
            destroyPlatform();
        }
    }

    void createPlatform(int prefabIndex = -1)
    {
        GameObject go;
        // Any index other than -1 spawns prefab 0, whatever index is passed.
        if (prefabIndex == -1)
        {
            go = Instantiate(platformPrefabs[randomPrefabIndex()]);
        }
        else
        {
            go = Instantiate(platformPrefabs[0]);
        }
        // Parenting under this object keeps spawned platforms grouped with the manager.
        go.transform.SetParent(transform);
        go.transform.position = new Vector3(0, spawnY, spawnZ);
        spawnY += spawnYOffset;
        spawnZ += spawnZOffset;
        activePlatforms.Add(go);
    }

    void destroyPlatform()
    {
        Destroy(activePlatforms[0]);
        activePlatforms.RemoveAt(0);
    }

    /// <summary>
    /// Picks a random index that differs from the last random pick. lastPlatfromIndex starts at 0,
    /// so with several prefabs the first random platform is never prefab 0.
    /// </summary>
    int randomPrefabIndex()
    {
        if (platformPrefabs.Length < 1)
            return 0;

        int rnd = lastPlatfromIndex;
        while (rnd == lastPlatfromIndex)
        {
            rnd = Random.Range(0, platformPrefabs.Length);
        }

        lastPlatfromIndex = rnd;
        return rnd;

    }

}
