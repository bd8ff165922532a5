using UnityEngine;

/// <summary>
/// Drifts right at a random speed and size, both chosen once in Start.
/// </summary>
public class CloudMovement : MonoBehaviour
{
    public float SpeedSetter;
    public float ScaleSetter;
    // Start is called before the first frame update
    void Start()
    {
        // The speed is in units per second, so clouds take between 12 and 96 units over a 120
        // second lifetime.
        SpeedSetter = Random.Range(0.1f, 0.8f);
        ScaleSetter = Random.Range(0.7f, 2f);
        transform.localScale = new Vector3(ScaleSetter, ScaleSetter, 0);
    }

    // Update is called once per frame
    void Update()
    {
        transform.position += new Vector3(SpeedSetter * Time.deltaTime, 0, 0);
    }
}
