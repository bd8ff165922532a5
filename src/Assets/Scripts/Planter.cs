/*
 * Turns the shared static PlantCharge into an action when Down, S or Space is pressed. A full
 * charge plants and a partial charge is wasted at a cost.
 */
using UnityEngine;

public class Planter : MonoBehaviour
{
    public GameObject plant;
    public GameObject Failureparticles;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // A partial charge, for example 3 of 7, is lost on a press: the charge resets, the score
        // drops by 10 and failure particles appear. With zero charge the press does nothing.
        if (ScoreScript.PlantCharge < ScoreScript.maxPlantCharge && ScoreScript.PlantCharge != 0) /*S KE WSAD*/
        {
            if (Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown("s") || Input.GetKeyDown("space"))
            {
                ScoreScript.PlantCharge = 0;
                ScoreScript.Score -= 10;
                Instantiate(Failureparticles, transform.position, Quaternion.identity);
            }
        }

        // Only an exactly full charge plants. The first block has already set any partial charge
        // to 0, so one press can't trigger both blocks.
        if (ScoreScript.PlantCharge == ScoreScript.maxPlantCharge)
        {
            if(Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown("s") || Input.GetKeyDown("space"))
            {
                ScoreScript.PlantCharge = 0;
                Plant();
                
            }
        }
    }

    public void Plant()
    {
        // The plant takes this object's x and a fixed height.
        Instantiate(plant, new Vector3(transform.position.x, -0.68f, 0), Quaternion.identity);
    }

    
}
