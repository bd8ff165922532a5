using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ThunderScript : MonoBehaviour
{
    public GameObject lightning;
    public GameObject thunder;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(ThunderTimelapse());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// The lightning shows at once and the thunder after 0.5s, and this object is destroyed 2.5s
    /// after Start.
    /// </summary>
    public IEnumerator ThunderTimelapse()
    {
        lightning.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        thunder.SetActive(true);
        yield return new WaitForSeconds(2);
        Destroy(gameObject);
    }
}
