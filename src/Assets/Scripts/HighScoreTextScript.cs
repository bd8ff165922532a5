using UnityEngine;
using TMPro;

public class HighScoreTextScript : MonoBehaviour
{
    public TMP_Text highscoreText;
    // Start is called before the first frame update
    void Start()
    {
        highscoreText = GetComponent<TMP_Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // The high score is read every frame, and shows 0 until a high score has been saved.
        highscoreText.text = string.Format("HighScore: {0}", PlayerPrefs.GetInt("HighScore", 0));
    }
}
