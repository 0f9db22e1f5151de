/*
 * Drives the run each frame. Speed grows slowly and the object tagged Player moves forward. The
 * score rises by one every frame and is shown on screen and saved to PlayerPrefs, and the high
 * score is raised when the score passes it. Touches inside the two on-screen button rectangles
 * steer the object left or right.
 */
using UnityEngine;
using UnityEngine.UI;

public class Movement : MonoBehaviour
{

 
    private float speed;
    private int Score;
    private int highscore;


    public RectTransform LeftUIButton, RightUIButton;
    private Rect leftRect, rightRect;
    private bool pressedLeft, pressedRight;



    private float acceleration = 0.01f;
    private float donmeSpeed = 4.3f;

    void UpdateRects()
    {
        leftRect = CalculateRect(LeftUIButton);
        rightRect = CalculateRect(RightUIButton);
    }


    // Start is called before the first frame update
    void Start()
    {
        speed = 4.3f;
        // Returns 0 when no high score has been saved yet.
        highscore = PlayerPrefs.GetInt("High Score");
    }

    /// <summary>
    /// Saves the current score under "Scoreyazisi" every frame, so it holds the latest value when
    /// another scene reads it.
    /// </summary>
    void scorekontroller()
    {
        PlayerPrefs.SetInt("Scoreyazisi", Score);

        if (Score > highscore)
        {
            highscore = Score;
            PlayerPrefs.SetInt("High Score", highscore);
        }

    }

    // Update is called once per frame
    void Update()
    {

        // Speed rises by 0.01 units per second each second, so after 10 s it is 4.3 + 0.1 = 4.4.
        speed = speed + acceleration * Time.smoothDeltaTime;
       
         GameObject.FindGameObjectWithTag ("Player").transform.Translate (Vector3.forward * speed * Time.smoothDeltaTime);

        // The score counts frames, not distance or seconds, so it grows faster at higher frame
        // rates.
        AddScore();
        scorekontroller();



        //MOBİLDE MULTİ TOUCH İÇİN

        UpdateRects();
        // The flags ensure that several fingers on one button move the player only once per frame.
        pressedLeft = false;
        pressedRight = false;
        for (int i = 0; i < Input.touchCount; i++)
        {
            if (Input.touches[i].phase == TouchPhase.Ended || Input.touches[i].phase == TouchPhase.Canceled)
            {
                // The first touch that has ended or been cancelled stops all touch handling for
                // this frame, so later touches in the list are skipped.
                return;
            }

            if (leftRect.Contains(Input.touches[i].position) && !pressedLeft)
            {
                pressedLeft = true;
                Left();
            }
            if (rightRect.Contains(Input.touches[i].position) && !pressedRight)
            {
                pressedRight = true;
                Right();
            }

        }

    }
    public Rect CalculateRect(RectTransform UIelement)
    {
        Vector3[] corners = new Vector3[4];
        UIelement.GetWorldCorners(corners);

        // GetWorldCorners fills bottom-left, top-left, top-right, bottom-right, so corners 0 and 2
        // span the rectangle.
        return new Rect(corners[0].x, corners[0].y, corners[2].x - corners[0].x, corners[2].y - corners[0].y);
    }

    public void Left()
    {
        // Moves along the local x axis at 4.3 units per second.
        transform.Translate(-(Vector3.right * donmeSpeed * Time.smoothDeltaTime));
    }

    public void Right()
    {
        transform.Translate((Vector3.right * donmeSpeed * Time.smoothDeltaTime));
    }

    public void AddScore()
    {
        Score = Score + 1;
        GameObject.Find("ScoreText").GetComponent<Text>().text = Score.ToString();

    }
}
