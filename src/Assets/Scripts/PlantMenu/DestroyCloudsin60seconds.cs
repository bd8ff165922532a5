using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DestroyCloudsin60seconds : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(DestroyIn60Seconds());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public IEnumerator DestroyIn60Seconds()
    {
        // Removes this object 120 seconds after Start.
        yield return new WaitForSeconds(120);
        Destroy(gameObject);
    }
}
