/*
 * Builds an endless track from tile prefabs placed 10 units apart along z, starting at z = -5.
 * Start lays seven tiles, the first two from prefab 0 and the rest random. Update adds one tile
 * ahead and destroys the oldest once the player passes a threshold, so seven tiles stay alive.
 */
using System.Collections.Generic;
using UnityEngine;

public class TileManager : MonoBehaviour
{

    public GameObject[] tilePrefabs;

    private Transform playerTransform;

    List<GameObject> activeTiles;

    private float spawnZ = -5.0f;
    private float tileLength = 10f;
    private int amnTilesOnScreen = 7;
    private float safeZone = 15f;
    private int lastPrefabIndex;

    void Start()
    {
        activeTiles = new List<GameObject>();

        playerTransform = GameObject.FindGameObjectWithTag("Player").transform;

        for (int i = 0; i < amnTilesOnScreen; i++)
        {
            if (i < 2)
            {
                SpawnTile(0);
            }
            else
            {
                SpawnTile(-1);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

        // After Start, spawnZ is 65, so the test is z - 15 > 65 - 70 and the first new tile comes
        // when z > 10. Each later spawn raises this threshold by 10.
        if (playerTransform.position.z - safeZone > (spawnZ - amnTilesOnScreen * tileLength))
        {
            SpawnTile(-1);
            DeleteTile();
        }



    }


    /// <summary>
    /// A prefabIndex of -1 picks a random prefab, and any other value must be a valid index into
    /// tilePrefabs.
    /// </summary>
    private void SpawnTile(int prefabIndex = -1)
    {
        GameObject go;
        if (prefabIndex == -1)
        {
            go = Instantiate(tilePrefabs[RandomPrefabIndex()]);
        }
        else
        {
            go = Instantiate(tilePrefabs[prefabIndex]);
        }

        go.transform.SetParent(transform);
        go.transform.position = Vector3.forward * spawnZ;
        spawnZ += tileLength;
        activeTiles.Add(go);

    }


    private void DeleteTile()
    {
        // The list is ordered by spawn time, so index 0 is the tile furthest behind.
        Destroy(activeTiles[0]);
        activeTiles.RemoveAt(0);
    }

    private int RandomPrefabIndex()
    {
        if (tilePrefabs.Length <=1)
            return 0;

        // The loop keeps drawing until the pick differs from the last one, so no prefab repeats
        // twice in a row. Because lastPrefabIndex starts at 0, the first random pick is never 0.
        int randomIndex = lastPrefabIndex;
        while (randomIndex == lastPrefabIndex)
        {
            randomIndex = Random.Range(0, tilePrefabs.Length);
        }

        lastPrefabIndex = randomIndex;
        return randomIndex;

    }

}
