using UnityEngine;
using UnityEngine.EventSystems;


public class someMenuControls : MonoBehaviour
{
    public GameObject tutorial;
    public bool tutorialOpened;

    // Start is called before the first frame update
    void Start()
    {
        tutorial.SetActive(false);
        tutorialOpened = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// State is tracked in tutorialOpened, not read from the object. If tutorial is shown or hidden
    /// elsewhere, the next toggle may do nothing visible.
    /// </summary>
    public void ToggleTutorial()
    {
        if (!tutorialOpened) 
        {
            tutorial.SetActive(true);
            tutorialOpened = true;
        }
        else
        {
            tutorial.SetActive(false);
            tutorialOpened = false;
        }
    }

}
