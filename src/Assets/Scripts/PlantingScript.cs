using UnityEngine;
using UnityEngine.UI;

public class PlantingScript : MonoBehaviour
{
    public Slider chargeSlider;
    // Start is called before the first frame update
    void Start()
    {
        chargeSlider = GetComponent<Slider>();
    }

    // Update is called once per frame
    void Update()
    {
        // A Slider clamps to its own min and max, so its range should span 0 to maxPlantCharge.
        chargeSlider.value = ScoreScript.PlantCharge;
    }
}
