/*
 * At startup, reads the last run's score and the high score that Movement saved in PlayerPrefs and
 * shows them in YourScore and HighScore. Missing keys display as 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class score : MonoBehaviour
{
    string scoremiz;
    string highscore;


    // Start is called before the first frame update
    void Start()
    {
        scoremiz = PlayerPrefs.GetInt("Scoreyazisi").ToString();
        highscore = PlayerPrefs.GetInt("High Score").ToString();
        GameObject.Find("YourScore").GetComponent<Text>().text = scoremiz;
        GameObject.Find("HighScore").GetComponent<Text>().text = highscore;

    }

}
