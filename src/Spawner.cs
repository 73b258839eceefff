using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Spawner : MonoBehaviour
{
    public GameObject[] prefeb;
    [SerializeField] private float ObsticalSpawnTime;
    [SerializeField] private Transform Spawn;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("SpawnObsticals");
    }

    private void SpawnObstical()
    {
        // The upper bound is exclusive, so any entry of prefeb may be picked.
        int rand = Random.Range(0, prefeb.Length);
        // x fixed at 0 and height at 2.15, with z taken from this spawner.
        Instantiate(prefeb[rand], new Vector3(0, 2.15f, transform.position.z), Quaternion.identity);
    }

    IEnumerator SpawnObsticals()
    {
        while (true)
        {
            SpawnObstical();
            // The first obstacle spawns at once, then one every ObsticalSpawnTime seconds.
            yield return new WaitForSeconds(ObsticalSpawnTime);
        }
    }
}
