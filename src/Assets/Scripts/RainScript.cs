/*
 * Handles one raindrop. Hitting Ground spawns a splash and removes the drop. Touching the Player's
 * trigger gives 1 score and 1 charge, plays the rain sound and removes the drop.
 */
using UnityEngine;

public class RainScript : MonoBehaviour
{
    public GameObject rainSplashEffect;
    public GameObject gameManager;
    public ScoreScript gameManagerScript;
    // Start is called before the first frame update
    void Start()
    {
        gameManager = GameObject.Find("Game Manager");
        gameManagerScript = gameManager.GetComponent<ScoreScript>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.collider.tag == "Ground")
        {
            Instantiate(rainSplashEffect, transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            gameManagerScript.GiveScore(1);
            // This charge can push PlantCharge past its maximum, which resets the whole game from
            // inside this call.
            gameManagerScript.GiveCharge(1);
            GameObject.Find("AudioPlayer").GetComponent<AudioExtraPlayer>().CollectedRain();
            Destroy(gameObject);
        }

    }
}
