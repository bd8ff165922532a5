using UnityEngine;

public class ChargerScript : MonoBehaviour
{
    public GameObject ChargerParent;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.SetParent(ChargerParent.transform);
        // Charge 0 gives y = -0.14 and charge 7 gives y = 0.36. For example, charge 3 gives about
        // 0.074.
        transform.localPosition = new Vector3(0, -0.14f + ((0.5f / ScoreScript.maxPlantCharge) * ScoreScript.PlantCharge) /*Should be 0.5f * (charge amount) / max charge so it should be in length 0.5*/, 0);
    }
}
