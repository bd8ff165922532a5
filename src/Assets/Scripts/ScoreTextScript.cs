using UnityEngine;
using TMPro;

public class ScoreTextScript : MonoBehaviour
{
    public TMP_Text scoreText;
    // Start is called before the first frame update
    void Start()
    {
        scoreText = GetComponent<TMP_Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Score is read every frame, so resets of the static show on the next frame.
        scoreText.text = string.Format("Drops: {0}", ScoreScript.Score);
    }
}
