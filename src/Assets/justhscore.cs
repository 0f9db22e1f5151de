/*
 * Shows the saved "High Score", which is 0 if none is stored, in the object named HighScore.
 */
using UnityEngine;
using UnityEngine.UI;

public class justhscore : MonoBehaviour
{
    string scoremiz;
    string highscore;

    void Start()
    {
        highscore = PlayerPrefs.GetInt("High Score").ToString();
        GameObject.Find("HighScore").GetComponent<Text>().text = highscore;

    }
}
