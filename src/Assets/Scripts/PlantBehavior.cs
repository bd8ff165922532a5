/*
 * Runs one plant's life as a chain of coroutines, Stage1 through Stage4 and then Death, each
 * waiting its duration before starting the next. Stages 2 to 4 fire an animator trigger and a
 * stage sound, and Death fires only its trigger. The plant can be collected only during Stage4's
 * window, while canCollect is true and the player overlaps its trigger. Pressing Up or W then
 * gives 16 score, plays the plant sound and destroys the object. Otherwise Death clears canCollect
 * and destroys the object after DeathDuration.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlantBehavior : MonoBehaviour
{
    public Animator animator;
    public bool canCollect;
    public bool PlayerinRange;
    public GameObject gameManager;
    public ScoreScript scoreaccessScript;
    public GameObject AudioPlayer;
    public AudioExtraPlayer audioScript;
    
    /// <summary>
    /// With the defaults the plant becomes collectable 5 + 10 + 7 = 22 seconds after Start and
    /// stays collectable for 2.5 seconds. It is destroyed 3 seconds after that, 27.5 seconds in
    /// all.
    /// </summary>
    public float stage1Duration = 5f;
    public float stage2Duration = 10f;
    public float stage3Duration = 7f;
    public float stage4Duration = 2.5f;
    public float DeathDuration = 3f;

    // Start is called before the first frame update
    void Start()
    {
        canCollect = false;
        animator = GetComponent<Animator>();
        // Every spawned plant looks up these objects by their exact scene names, so renaming the
        // Game Manager or AudioPlayer objects breaks each plant's Start.
        gameManager = GameObject.Find("Game Manager");
        scoreaccessScript = gameManager.GetComponent<ScoreScript>();
        AudioPlayer = GameObject.Find("AudioPlayer");
        audioScript = AudioPlayer.GetComponent<AudioExtraPlayer>();
        StartCoroutine(Stage1());
    }

    // Update is called once per frame
    void Update()
    {
        if(canCollect == true && PlayerinRange == true)
        {
            if (Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown("w"))
            {
                scoreaccessScript.GiveScore(16);
                audioScript.CollectedPlant();
                Destroy(gameObject);
            }
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Player")
        {
            PlayerinRange = true;
        }
    }

    void OnTriggerExit2D(Collider2D collision)
    {
        if(collision.tag == "Player")
        {
            PlayerinRange = false;
        }
    }

    public IEnumerator Stage1()
    {
        yield return new WaitForSeconds(stage1Duration);
        StartCoroutine(Stage2());
    }

    public IEnumerator Stage2()
    {
        animator.SetTrigger("Stage2->");
        audioScript.stageSoundPlay();
        yield return new WaitForSeconds(stage2Duration);
        StartCoroutine(Stage3());
    }

    public IEnumerator Stage3()
    {
        animator.SetTrigger("Stage3->");
        audioScript.stageSoundPlay();
        yield return new WaitForSeconds(stage3Duration);
        StartCoroutine(Stage4());
    }

    public IEnumerator Stage4()
    {
        animator.SetTrigger("Stage4->");
        audioScript.stageSoundPlay();
        canCollect = true;
        yield return new WaitForSeconds(stage4Duration);
        StartCoroutine(Death());
    }

    public IEnumerator Death()
    {
        canCollect = false;
        animator.SetTrigger("Death->");
        yield return new WaitForSeconds(DeathDuration);
        Destroy(gameObject);
    }

    /*
     Plant runs stage1
     Stage1 ends, runs stage2
     Stage2 ends, runs stage3
     Stage3 ends, runs stage4
     Stage4 Ends, runs Death

    StageX->
     */
    
}
