using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CloudSpawner : MonoBehaviour
{
    public GameObject[] clouds;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(CloudCreate());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public IEnumerator CloudCreate()
    {
        // The integer Random.Range excludes its upper bound, so indices are 0 to 2 and clouds
        // needs at least three entries.
        Instantiate(clouds[Random.Range(0, 3)], transform.position, Quaternion.identity);
        yield return new WaitForSeconds(Random.Range(2f, 6f));
        // Each run schedules the next one as a new coroutine, so spawning repeats every 2 to 6
        // seconds.
        StartCoroutine(CloudCreate());
    }
    
}
