using UnityEngine;

/// <summary>
/// Each method plays one of these sources. Calling Play again restarts that source's clip from the
/// beginning.
/// </summary>
public class AudioExtraPlayer : MonoBehaviour
{
    public AudioSource rainCollectSound;
    public AudioSource plantCollectSound;
    public AudioSource stageSound;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void CollectedRain()
    {
        rainCollectSound.Play();
    }

    public void CollectedPlant()
    {
        plantCollectSound.Play();
    }

    public void stageSoundPlay()
    {
        stageSound.Play();
    }

}
