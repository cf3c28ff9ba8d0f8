/*
 * Spawns the player prefab at the world origin and the camera prefab at a fixed offset, once at
 * start.
 */
using UnityEngine;

public class SpawnPlayer : MonoBehaviour
{
    public GameObject playerSpawn;
    public GameObject cameraSpawn;

    void Start ()
    {
        Instantiate(playerSpawn, new Vector3(0, 0, 0), Quaternion.identity);
        Instantiate(cameraSpawn, new Vector3(0, 15.87132f, -15.84326f), Quaternion.identity);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
