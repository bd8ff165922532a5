using UnityEngine;

public class EnableDisable : MonoBehaviour
{
    public GameObject particles;
    // Start is called before the first frame update
    void Start()
    {
        particles.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Activate()
    {
        // activeInHierarchy is false while any parent is inactive, so in that case this call
        // activates particles instead of hiding them.
        if (particles.activeInHierarchy)
        {
            particles.SetActive(false);
        }

        else
        {
            particles.SetActive(true);
        }
    }
}
