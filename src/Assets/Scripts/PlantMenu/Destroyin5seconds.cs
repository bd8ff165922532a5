using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Destroyin5seconds : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(DestroyIn5Seconds());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public IEnumerator DestroyIn5Seconds()
    {
        // Removes this object 5 seconds after Start.
        yield return new WaitForSeconds(5);
        Destroy(gameObject);
    }
}
