/*
 * Switches the scene between a waiting menu and active play. Start parks the player on the pin as
 * a kinematic body, with the spawners and particles off. The first nonzero horizontal input calls
 * StartGame, which makes the body dynamic and turns both spawners on. ResetGame brings back the
 * menu with the second text, zeroes ScoreScript's static score and charge, and sets canPlay again
 * only after two seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MenuController : MonoBehaviour
{
    public GameObject menu;
    public GameObject spawner1;
    public GameObject spawner2;
    public Rigidbody2D playerRB;
    public GameObject pin;
    public GameObject player;
    /// <summary>
    /// Keeps Update from calling StartGame again on every frame while a direction is held. Update
    /// clears it when play starts, and only Start or the end of Reset sets it again.
    /// </summary>
    public bool canPlay;
    public GameObject firstText;
    public GameObject secondText;
    public GameObject particles;
    // Start is called before the first frame update
    void Start()
    {
        menu.SetActive(true);
        playerRB.bodyType = RigidbodyType2D.Kinematic;
        player.transform.position = pin.transform.position;
        firstText.SetActive(true);
        secondText.SetActive(false);
        spawner1.SetActive(false);
        spawner2.SetActive(false);
        particles.SetActive(false);
        canPlay = true;
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetAxisRaw("Horizontal") != 0 && canPlay == true)
        {
            canPlay = false;
            StartGame();
        }
    }

    public void StartGame()
    {
        playerRB.bodyType = RigidbodyType2D.Dynamic;
        playerRB.freezeRotation = false;
        menu.SetActive(false);
        spawner1.SetActive(true);
        spawner2.SetActive(true);
    }

    public void ResetGame()
    {
        StartCoroutine(Reset());
    }

    public IEnumerator Reset()
    {
        menu.SetActive(true);
        firstText.SetActive(false);
        secondText.SetActive(true);
        playerRB.bodyType = RigidbodyType2D.Kinematic;
        playerRB.velocity = Vector3.zero;
        playerRB.freezeRotation = true;
        player.transform.rotation = Quaternion.Euler(0, 0, 0);
        player.transform.position = pin.transform.position;
        ScoreScript.Score = 0;
        ScoreScript.PlantCharge = 0;
        spawner1.SetActive(false);
        spawner2.SetActive(false);
        particles.SetActive(false);
        yield return new WaitForSeconds(2f);
        canPlay = true;
    }

}
