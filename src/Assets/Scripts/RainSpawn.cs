/*
 * Spawns raindrops whenever a countdown runs out. Each drop gets a random x between the negative
 * and positive of this object's x, at this object's height, and the countdown is then re-rolled
 * between minTime and maxTime. A coroutine lowers both bounds every 25 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RainSpawn : MonoBehaviour
{
    public GameObject rainDrop;
    public Transform indicatorTransform;
    public float timer;
    public float minTime;
    public float maxTime;
    private float baseminTime = 0.8f;
    private float basemaxTime = 1.2f;

    // Start is called before the first frame update
    void Start()
    {
        minTime = baseminTime; //If modified between playthroughs
        maxTime = basemaxTime;
        timer = Random.Range(minTime, maxTime);
        indicatorTransform = GetComponent<Transform>();
        StartCoroutine(DifficultySwitch());
    }

    // Update is called once per frame
    void Update()
    {
        timer -= Time.deltaTime;
        if(timer <= 0)
        {
            SpawnRain(new Vector3(Random.Range(-indicatorTransform.transform.position.x, indicatorTransform.transform.position.x), indicatorTransform.transform.position.y, 0), minTime, maxTime);
        }
    }

    public void SpawnRain(Vector3 pos, float minTime, float maxTime)
    {
        Instantiate(rainDrop, pos, Quaternion.identity);
        timer = Random.Range(minTime, maxTime);
    }

    public IEnumerator DifficultySwitch()
    {
        yield return new WaitForSeconds(25);
        // Both bounds drop by 0.15 while minTime is at least 0.15. From 0.8 and 1.2, five steps
        // (125 seconds) bring them to about 0.05 and 0.45, and after that they stop changing.
        if (minTime >= 0.15f)
        {
            minTime = minTime - 0.15f;
            maxTime = maxTime - 0.15f;
        }
        StartCoroutine(DifficultySwitch());
    }


}
