/*
 * Keeps the game-wide score and plant charge in static fields that other scripts read and write
 * directly. GiveScore adds points, shows a +N popup for one second and saves a new HighScore when
 * the old one is beaten. GiveCharge ends the run through MenuController once the charge goes past
 * maxPlantCharge.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class ScoreScript : MonoBehaviour
{
    public static int Score;
    public GameObject scorePopupHolder;
    public TMP_Text scorePopup;
    public static int PlantCharge;
    public GameObject player;
    public GameObject playerParticles;
    public ParticleSystem destroyedParticles;
    public MenuController menuScript;
    public static int maxPlantCharge = 7;

    // Start is called before the first frame update
    void Start()
    {
        menuScript = GetComponent<MenuController>();
        scorePopup = scorePopupHolder.GetComponent<TMP_Text>();
        scorePopupHolder.SetActive(false);
        Score = 0;
        PlantCharge = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Pressing H clears the saved high score at any time.
        if(Input.GetKeyDown("h"))
        {
            PlayerPrefs.SetInt("HighScore", 0);
        }
    }

    public void GiveScore(int scoreAmount)
    {
        Score = Score + scoreAmount;
        scorePopup.text = string.Format("+{0}", scoreAmount);
        StartCoroutine(Popup());
        if (Score > PlayerPrefs.GetInt("HighScore", 0))
        {
            PlayerPrefs.SetInt("HighScore", Score);
        }
    }

    public void GiveCharge(int chargeAmount)
    {
        // With the default maximum of 7, an eighth point brings the charge to 8. Overflow then
        // spawns particles at the player and calls ResetGame, which sets the charge back to 0.
        if (PlantCharge != maxPlantCharge + 1)
        {
            PlantCharge = PlantCharge + chargeAmount;
        }
        
        if(PlantCharge == maxPlantCharge + 1)
        {
            StartCoroutine(Overflow());
        }
        
    }

    public IEnumerator Overflow()
    {
        Instantiate(destroyedParticles, player.transform.position, Quaternion.identity);
        menuScript.ResetGame();
        yield return new WaitForSeconds(2f);
    }

    public IEnumerator Popup()
    {
        scorePopupHolder.SetActive(true);
        yield return new WaitForSeconds(1f);
        scorePopupHolder.SetActive(false);
    }
    
}
