using UnityEngine;
using UnityEngine.UI;
using System;

public class PlayerController : MonoBehaviour
{
    public static PlayerController _obj;

    //Player Components.............. 
    Animator animator;
    int moveSign = -1;//Used for slowly swinging th monkey player while on branch.......

    //Player Images..........
    public Sprite[] tailSprites;

    //Game Objects...............
    public GameObject tailOnBranch;
    public GameObject Monkey;
    public GameObject Tail;
    public GameObject ScoreBoard;
    public GameObject[] ballObject_Bowl;
    GameObject ballInstance_Bowl;
    public GameObject ballObject_Bat;
    GameObject gameBg;
    public GameObject scoreText;
    public GameObject bestScoreText;
    public GameObject wicketsLeftText;
    public GameObject HighScore_popup;
    public GameObject pauseScreen;
    public GameObject SoundHandler;
    public GameObject RunsText;
    public GameObject SlideBanner;
    public GameObject tapToplay;
    public GameObject[] Fireworks;
    GameObject fireworksContaner ;
    public GameObject bheemEyes;

    //Game Logic..........
    bool b_GamePause;
    bool b_ShotPlayed;
    bool b_IsGameOver;
    bool b_GameResumed = true;
    bool b_CanPlayShot = true;
    bool b_isHighScoreshowed;
    bool b_isPopUp;
    bool b_HitAnimPlayed;
    bool b_isGameStarted;
    public bool b_isCaught;
    public float Ball_Pitch_Time;
    public GameObject Runs_container_new;//container which holds new scores variable
    float Ball_Throw_Time;
    float Ball_Hit_Time;
    public float Ball_Hit_Lower_Bound;
    public float Ball_Hit_Upper_Bound;
    public int Ball_Number;//ball number selects which ball to be throne based on upper and lower bounds...random from 1 to 5.
    float Ball_Distance;
    int GAME_SCORE = 0;
    int WICKETS_FALLEN = 0;
    Vector2 perfectHItTime;
    bool b_IsBallAppered;
    float ShotRange;
    public int SIX_COUNT = 0;
    public int FOUR_COUNT = 0;
    public int TOTAL_SIX_COUNT = 0;
    public int TOTAL_FOUR_COUNT = 0;
    
    float Ball_minX_Six;
    float Ball_maxX_Six;

    float Ball_maxX_Three;
    float Ball_minX_Three; 
    
    float Ball_maxX_Two;
    float Ball_minX_Two;

    int scoreBoardRange = 0;
    int mileStoneRange = 0;
    
    //FireWorks segments settings
    string FirstDigit;
    string SecondDigit;
    string ThirdDigit;
    string FourthDigit;
    string FifthDigit;
    string SixthDigit;

    int[] sixHitYForce = { 480, 520, 560, 600, 640, 680 };
    int[] ThreeHitYForce = { 300, 340, 380, 420, 450 };
    int[] TwoHitYForce = { 0, 40, 80, 120, 160, 200, 240, 270 };
    string LeaderBoardID;
    private string BallHitType = string.Empty;
    GameObject SixAnim;
    GameObject FourAnim;
    

    void Awake()
    {
        if (Camera.main.aspect >= 1.7)
        {
            Debug.Log("16:9");
        }
        else if (Camera.main.aspect >= 1.5)
        {
            Debug.Log("3:2");
        }
        else
        {
            Camera.main.orthographicSize = 5.77f;
            GameManager._obj.SCREEN_SIZE = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, Screen.height));
        }
        SoundManagaer._obj.PlayInGameBGSound();
        GameManager._obj.gamePlayCount++;
      
        GameManager._obj.b_isGamePaused = false;
        SixAnim = GameObject.Find("SIX_TXT");
        FourAnim = GameObject.Find("FOUR_TXT");
        GameManager._obj.BALLS_FACED = 0;
        if (SixAnim)
        {
            SixAnim.SetActive(false);
        }
        if (FourAnim)
        {
            FourAnim.SetActive(false);
        }
       
        fireworksContaner = GameObject.Find("FireworksPosition");
        fireworksContaner.transform.position = new Vector3(fireworksContaner.transform.position.x, 3, 0);

        tapToplay.GetComponent<TweenY>().PlayForward();
        _obj = this;
        if (ThirdParties.i.isBannerActiveIngame == 0)
            ThirdParties.i.HideBanner();
        else
            ThirdParties.i.ShowBanner();

        SoundManagaer._obj.soundHandler = SoundHandler;
        SoundManagaer._obj.toggleSoundButton();
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Application.targetFrameRate = 300;

        
        GameObject go = GameObject.Find("Runs_container");
        go.transform.position = new Vector3(GameManager._obj.SCREEN_SIZE.x, 0f,0f);
        Runs_container_new.transform.position = new Vector3(GameManager._obj.SCREEN_SIZE.x, 0f,0f);
    }
    
    


    void Start()
    {
		if(ThirdParties.i.interstitialFrequency == 1){
        	ThirdParties.i.RequestInterstitial();
		}

        ThirdParties.i.FlurryEvents("Bheem Cricket Play Clicked");
        ThirdParties.i.GA_LogScreen("Bheem Cricket Play Clicked");

        if (GameManager._obj.WICKETS_SELECTED == 1)
        {
            LeaderBoardID = "LEADERBOARD_ID_1_WICKET";
        }
        else if (GameManager._obj.WICKETS_SELECTED == 3)
        {
            LeaderBoardID = "LEADERBOARD_ID_3_WICKETS";
        }
        else if (GameManager._obj.WICKETS_SELECTED == 5)
        {
            LeaderBoardID = "LEADERBOARD_ID_5_WICKETS";
        }
        animator = GetComponent<Animator>();
        animator.StartPlayback();

        UpdateScore(0, 0);
    }


    void Update()
    {
        if (GameManager._obj.b_isGamePaused)
        {
            return;
        }
        if (b_IsGameOver || b_isPopUp)
        {
            return;
        }

        //Monkey swing while on branch.....
        if (Monkey)
        {
            if (b_isGameStarted && !b_isCaught && !MonkeyAnimation._obj.b_isBallHit)
            {
                Monkey.transform.position = new Vector2(Monkey.transform.position.x, Monkey.transform.position.y + (2.1f * moveSign * Time.deltaTime));
                Tail.transform.localScale = new Vector3(Tail.transform.localScale.x, Tail.transform.localScale.y - (7.2f * moveSign * Time.deltaTime), 1f);
                if ((Monkey.transform.position.y >= 2.4f))
                {
                    tailOnBranch.GetComponent<SpriteRenderer>().sprite = tailSprites[0];
                }
                else if (Monkey.transform.position.y >= 1.6f && Monkey.transform.position.y < 2.4f)
                {
                    tailOnBranch.GetComponent<SpriteRenderer>().sprite = tailSprites[1];
                }
                else if (Monkey.transform.position.y >= 0f && Monkey.transform.position.y < 1.6f)
                {
                    tailOnBranch.GetComponent<SpriteRenderer>().sprite = tailSprites[2];
                }

                else if (Monkey.transform.position.y >= -1.6 && Monkey.transform.position.y < 0f)
                {
                    tailOnBranch.GetComponent<SpriteRenderer>().sprite = tailSprites[3];
                }

                else if (Monkey.transform.position.y >= -2.5f && Monkey.transform.position.y < -1.6f)
                {
                    tailOnBranch.GetComponent<SpriteRenderer>().sprite = tailSprites[4];
                }
                if (Monkey.transform.position.y > 3f || Monkey.transform.position.y < -2.5f)
                {
                    moveSign *= -1;
                }
            }
        }


        if (Input.GetKeyDown(KeyCode.Mouse0) && b_CanPlayShot)
        {
            if (!b_isGameStarted)
            {
                animator.StopPlayback();
                b_isGameStarted = true;
                tapToplay.GetComponent<TweenY>().ReverseTweenY();
                InvokeRepeating("ThrowBall", 2, 3.5f);
                SoundManagaer._obj.PlayCrowdSound();
                return;
            }

            if ((!b_ShotPlayed && ballInstance_Bowl))
            {
                b_HitAnimPlayed = false;
                SetUpperAndLowerBound(Ball_Number);

                b_CanPlayShot = false;
                Ball_Hit_Time = Time.time - Ball_Throw_Time;
                StopAllAnimations();
                ShotRange = -0.52f;
                b_ShotPlayed = true;

                if (ballInstance_Bowl.transform.position.x <= Ball_maxX_Six  &&  ballInstance_Bowl.transform.position.x > Ball_minX_Two)
                {
					if ((ballInstance_Bowl.transform.position.x <= Ball_maxX_Six) && (ballInstance_Bowl.transform.position.x > Ball_minX_Six))
					{
						BallHitType = "Six";
						
					}
                    else if ((ballInstance_Bowl.transform.position.x <= Ball_maxX_Three) && (ballInstance_Bowl.transform.position.x > Ball_minX_Three))
                    {
                        BallHitType = "Three";
                    }

                    else if ((ballInstance_Bowl.transform.position.x <= Ball_maxX_Two) && (ballInstance_Bowl.transform.position.x > Ball_minX_Two))
                    {
                        BallHitType = "Two";
                    }
                }
                else
                {
                    if (bheemEyes)
                    {
                        bheemEyes.SetActive(false);
                    }
                    b_ShotPlayed = false;
                 
                    Invoke("BallMissed", 0.05f);
                }
            }
        }

        if (Input.GetKeyUp(KeyCode.Mouse0))
        {
         
        }


        if (b_ShotPlayed && ballInstance_Bowl)
        {
            if (ballInstance_Bowl.transform.position.x <= ShotRange && !b_HitAnimPlayed)
            {
                b_HitAnimPlayed = true;
                StopAllAnimations();
                if (bheemEyes)
                {
                    bheemEyes.SetActive(false);
                }
                animator.SetBool("hitBall", true);
            }
           
            if (ballInstance_Bowl)
            {
                if (ballInstance_Bowl.transform.position.x <= -4.5015f && b_ShotPlayed)
                {
                    SoundManagaer._obj.PlayBallHitSound();
                    b_ShotPlayed = false;
                    HitBall();
                }
            }
            
        }
    }


    void DisableScoreBoard()
    {
        RunsText.SetActive(false);
        ScoreBoard.SetActive(false);
        SlideBanner.SetActive(true);
    }

    void FlashScore(int intervalValue)
    {
        if (scoreBoardRange != GAME_SCORE / intervalValue)
        {
            ScoreBoard.SetActive(true);
            RunsText.SetActive(true);
            SetRunsOnScoreBoard();
            SlideBanner.SetActive(false);
        }
        scoreBoardRange = GAME_SCORE / intervalValue;
    }
    


    void CheckMileStones(int intervalValue)
    {
        if (mileStoneRange != GAME_SCORE / intervalValue)
        {
            SoundManagaer._obj.PlayMileStoneSound();
            ShowFireWorks();
        }
        mileStoneRange = GAME_SCORE / intervalValue;
    }

    public void UpdateScore(int score, int wickets)
    {
        GAME_SCORE = GAME_SCORE + score;
        WICKETS_FALLEN = WICKETS_FALLEN + wickets;
        GameManager._obj.TOTAL_GAME_SCORE = GameManager._obj.TOTAL_GAME_SCORE + score;
        PlayerPrefs.SetInt("TOTAL_GAME_SCORE", GameManager._obj.TOTAL_GAME_SCORE);
        if (GameManager._obj.TOTAL_GAME_SCORE >= 10000)
        {
            GameManager._obj.ACH_TotalScore();
        }
        GameManager._obj.ACH_GameScore();
        if (score == 4 || score == 6)
        {
            SlideBanner.SetActive(false);
            if (score == 4)
            {
                ShowFourAnim();
            }
            else if (score == 6)
            {
                ShowSixAnim();
            }
        }
        SetRunsOnScoreBoard();
        CheckMileStones(50);
        GameManager._obj.GAME_SCORE = GAME_SCORE;
        wicketsLeftText.GetComponent<Text>().text = "wickets left : " + (GameManager._obj.WICKETS_SELECTED - WICKETS_FALLEN).ToString();
        if (WICKETS_FALLEN == GameManager._obj.WICKETS_SELECTED)
        {
            b_IsGameOver = true;
            CancelInvoke("ThrowBall");
            Invoke("ShowGameOver", 2.0f);
        }
        scoreText.GetComponent<Text>().text = "Score : " + GAME_SCORE.ToString();

        if (GAME_SCORE > PlayerPrefs.GetInt("wickets_" + GameManager._obj.WICKETS_SELECTED.ToString())
            )
        {

            if (!b_isHighScoreshowed)
            {
                SoundManagaer._obj.PlayMileStoneSound();
                ShowFireWorks();
                b_isPopUp = true;
                b_isHighScoreshowed = true;
                HighScore_popup.GetComponent<Animator>().SetBool("normal", false);
                HighScore_popup.GetComponent<Animator>().SetBool("high", true);
                CancelInvoke("ThrowBall");
                Invoke("HS_PopupNormal", 2);
                
            }
            ThirdParties.i.ReportScoreFunc(GAME_SCORE, LeaderBoardID);

            PlayerPrefs.SetInt("wickets_" + GameManager._obj.WICKETS_SELECTED.ToString(), GAME_SCORE);
        }
        bestScoreText.GetComponent<Text>().text = "Best : " + PlayerPrefs.GetInt("wickets_" + GameManager._obj.WICKETS_SELECTED.ToString()).ToString();
    }

    void HS_PopupNormal()
    {
        b_isPopUp = false;
        InvokeRepeating("ThrowBall", 1, 3.5f);
        HighScore_popup.GetComponent<Animator>().SetBool("high", false);
        HighScore_popup.GetComponent<Animator>().SetBool("normal", true);
    }


    
    void ShowGameOver()
    {
        SoundManagaer._obj.StopAllSounds();
        Application.LoadLevel("GameOverScene");
    }

    void SetUpperAndLowerBound(int ballNumber)
    {
        switch (ballNumber)
        {
            case 1:
                //-------------Six
                Ball_maxX_Six = 1;
                Ball_minX_Six = 0.2f;

                //-------------Three
                Ball_maxX_Three = 0.2f;
                Ball_minX_Three = -0.2f;

                //-------------Two
                Ball_maxX_Two = -0.2f;
                Ball_minX_Two = -1.1f;
                break;


            case 2:
                //-------------Six
                Ball_maxX_Six = 1.3f;
                Ball_minX_Six = 0.5f;

                Ball_maxX_Three = 0.5f;
                Ball_minX_Three = 0.1f;

                //-------------Two
                Ball_maxX_Two = 0.1f;
                Ball_minX_Two = -0.4f;
                break;
            case 3: //-------------Six
                Ball_maxX_Six = 1.25f;
                Ball_minX_Six = 0.45f;

                //-------------Three
                Ball_maxX_Three = 0.45f;
                Ball_minX_Three = 0.05f;

                //-------------Two
                Ball_maxX_Two = 0.05f;
                Ball_minX_Two = -1.15f;

               
                break; 
            case 4:
                //-------------Six
                Ball_maxX_Six = 1;
                Ball_minX_Six = 0.2f;

                //-------------Three
                Ball_maxX_Three = 0.2f;
                Ball_minX_Three = -0.2f;

                //-------------Two
                Ball_maxX_Two = -0.2f;
                Ball_minX_Two = -1.6f;
                break;
            case 5:
                //-------------Six
                Ball_maxX_Six = 1.2f;
                Ball_minX_Six = 0.4f;

                //-------------Three
                Ball_maxX_Three = 0.4f;
                Ball_minX_Three = 0;

                //-------------Two
                Ball_maxX_Two = 0f;
                Ball_minX_Two = -1.2f;
                break;  
            default:
                break;
        }
    }

    void ThrowBall()
    {
        if (b_isPopUp)
        {
            return;
        }
        b_IsBallAppered = false;
        b_CanPlayShot = true;
        ResetPlayer();
        Ball_Throw_Time = Time.time;
        Ball_Number = UnityEngine.Random.Range(1, 6);
        GameManager._obj.BALLS_FACED++;
        GameManager._obj.BALL_NUMBER = Ball_Number;
        ballInstance_Bowl = (GameObject)Instantiate(ballObject_Bowl[0], new Vector3(9.5f, -3f, 0), Quaternion.identity);
    }

    void BallMissed()
    {
        SIX_COUNT = 0;
        FOUR_COUNT = 0;
        StopAllAnimations();
        animator.SetBool("hitBall", true);
        Invoke("ResetPlayer", 1);
    }


    void SetRunsOnScoreBoard()
    {
        string myString = GAME_SCORE.ToString();
        FirstDigit = myString.Substring(0, 1);
        if (myString.Length > 1)
        {
            SecondDigit = myString.Substring(1, 1);
        }
        if (myString.Length > 2)
        {
            ThirdDigit = myString.Substring(2, 1);
        }
        if (myString.Length > 3)
        {
            FourthDigit = myString.Substring(3, 1);
        }
        if (myString.Length > 4)
        {
            FifthDigit = myString.Substring(4, 1);
        }
        if (myString.Length > 5)
        {
            SixthDigit = myString.Substring(5, 1);
        }


        DisableAllDigits();
        //............... 1st digit
        if (GAME_SCORE < 10)
        {
            ScoreBoard.transform.GetChild(0).transform.GetChild(GAME_SCORE).gameObject.SetActive(true);
        }
        if (GAME_SCORE >= 10 && GAME_SCORE < 100)
        {
            ScoreBoard.transform.GetChild(1).gameObject.SetActive(true);
            ScoreBoard.transform.GetChild(0).transform.GetChild(int.Parse(FirstDigit)).gameObject.SetActive(true);
            ScoreBoard.transform.GetChild(1).transform.GetChild(int.Parse(SecondDigit)).gameObject.SetActive(true);
            ScoreBoard.transform.localPosition = new Vector3(-0.658f, ScoreBoard.transform.localPosition.y, ScoreBoard.transform.position.z);
        }
        if (GAME_SCORE >= 100 && GAME_SCORE < 1000)
        {
            ScoreBoard.transform.GetChild(2).gameObject.SetActive(true);
            ScoreBoard.transform.GetChild(0).transform.GetChild(int.Parse(FirstDigit)).gameObject.SetActive(true);
            ScoreBoard.transform.GetChild(1).transform.GetChild(int.Parse(SecondDigit)).gameObject.SetActive(true);
            ScoreBoard.transform.GetChild(2).transform.GetChild(int.Parse(ThirdDigit)).gameObject.SetActive(true);
            ScoreBoard.transform.localPosition = new Vector3(-0.927f, ScoreBoard.transform.localPosition.y, ScoreBoard.transform.position.z);
        }
        if (GAME_SCORE >= 1000 && GAME_SCORE < 10000)
        {
            ScoreBoard.transform.GetChild(3).gameObject.SetActive(true);
            ScoreBoard.transform.GetChild(0).transform.GetChild(int.Parse(FirstDigit)).gameObject.SetActive(true);
            ScoreBoard.transform.GetChild(1).transform.GetChild(int.Parse(SecondDigit)).gameObject.SetActive(true);
            ScoreBoard.transform.GetChild(2).transform.GetChild(int.Parse(ThirdDigit)).gameObject.SetActive(true);
            ScoreBoard.transform.GetChild(3).transform.GetChild(int.Parse(FourthDigit)).gameObject.SetActive(true);
            ScoreBoard.transform.localPosition = new Vector3(-1.113f, ScoreBoard.transform.localPosition.y, ScoreBoard.transform.position.z);
        }
        if (GAME_SCORE >= 10000 && GAME_SCORE < 100000)
        {
            ScoreBoard.transform.GetChild(4).gameObject.SetActive(true);
            ScoreBoard.transform.GetChild(0).transform.GetChild(int.Parse(FirstDigit)).gameObject.SetActive(true);
            ScoreBoard.transform.GetChild(1).transform.GetChild(int.Parse(SecondDigit)).gameObject.SetActive(true);
            ScoreBoard.transform.GetChild(2).transform.GetChild(int.Parse(ThirdDigit)).gameObject.SetActive(true);
            ScoreBoard.transform.GetChild(3).transform.GetChild(int.Parse(FourthDigit)).gameObject.SetActive(true);
            ScoreBoard.transform.GetChild(4).transform.GetChild(int.Parse(FifthDigit)).gameObject.SetActive(true);
            ScoreBoard.transform.localPosition = new Vector3(-1.331f, ScoreBoard.transform.localPosition.y, ScoreBoard.transform.position.z);
        }
        if (GAME_SCORE >= 100000 && GAME_SCORE < 999999)
        {
            ScoreBoard.transform.GetChild(5).gameObject.SetActive(true);
            ScoreBoard.transform.GetChild(0).transform.GetChild(int.Parse(FirstDigit)).gameObject.SetActive(true);
            ScoreBoard.transform.GetChild(1).transform.GetChild(int.Parse(SecondDigit)).gameObject.SetActive(true);
            ScoreBoard.transform.GetChild(2).transform.GetChild(int.Parse(ThirdDigit)).gameObject.SetActive(true);
            ScoreBoard.transform.GetChild(3).transform.GetChild(int.Parse(FourthDigit)).gameObject.SetActive(true);
            ScoreBoard.transform.GetChild(4).transform.GetChild(int.Parse(FifthDigit)).gameObject.SetActive(true);
            ScoreBoard.transform.GetChild(5).transform.GetChild(int.Parse(SixthDigit)).gameObject.SetActive(true);
            ScoreBoard.transform.localPosition = new Vector3(-1.529f, ScoreBoard.transform.localPosition.y, ScoreBoard.transform.position.z);
        }
    }

    void DisableAllDigits()
    {
        for (int i = 0; i < 10; i++)
        {
            ScoreBoard.transform.GetChild(0).transform.GetChild(i).gameObject.SetActive(false);
            ScoreBoard.transform.GetChild(1).transform.GetChild(i).gameObject.SetActive(false);
            ScoreBoard.transform.GetChild(2).transform.GetChild(i).gameObject.SetActive(false);
            ScoreBoard.transform.GetChild(3).transform.GetChild(i).gameObject.SetActive(false);
            ScoreBoard.transform.GetChild(4).transform.GetChild(i).gameObject.SetActive(false);
            ScoreBoard.transform.GetChild(5).transform.GetChild(i).gameObject.SetActive(false);
        }
    }

    void HitBall()
    {
        if (ballInstance_Bowl)
        {
            GameObject Ball_Instance = (GameObject)Instantiate(ballObject_Bat, ballInstance_Bowl.transform.position, Quaternion.identity);

            if (BallHitType == "Six")
            {
                int hitYValue = UnityEngine.Random.Range(0, sixHitYForce.Length);
                Ball_Instance.GetComponent<Rigidbody2D>().AddForce(new Vector2(1000f, sixHitYForce[hitYValue]));
            }
            else if (BallHitType == "Three")
            {
                int hitYValue = UnityEngine.Random.Range(0, ThreeHitYForce.Length);
                Ball_Instance.GetComponent<Rigidbody2D>().AddForce(new Vector2(1000f, ThreeHitYForce[hitYValue]));
            }
            else
            {//Two
                int hitYValue = UnityEngine.Random.Range(0, TwoHitYForce.Length);
                Ball_Instance.GetComponent<Rigidbody2D>().AddForce(new Vector2(1000f, TwoHitYForce[hitYValue]));
            }

            Destroy(ballInstance_Bowl.gameObject);
            ballInstance_Bowl = null;
            Invoke("ResetPlayer", 0.7f);
        }
    }

    void ResetPlayer()
    {
        StopAllAnimations();
        if (bheemEyes)
        {
            bheemEyes.SetActive(true);
        }
        animator.SetBool("normal", true);
    }
    public void StopAllAnimations()
    {
        animator.SetBool("startHit", false);
        animator.SetBool("hitBall", false);
        animator.SetBool("normal", false);
    }

    public void PauseAnimator()
    {
        if (b_GamePause)
        {
            animator.StopPlayback();
        }
    }

    public void ShowSixAnim()
    {
        ScoreBoard.SetActive(false);
        RunsText.SetActive(false);
        SixAnim.SetActive(true);
        SixAnim.GetComponent<Animator>().SetBool("normal", false);
        SixAnim.GetComponent<Animator>().SetBool("show", false);
        SixAnim.GetComponent<Animator>().SetBool("show", true);
        Invoke("DisableSixFour", 2.0f);
    }
    public void ShowFourAnim()
    {
        ScoreBoard.SetActive(false);
        RunsText.SetActive(false);
        FourAnim.SetActive(true);
        FourAnim.GetComponent<Animator>().SetBool("normal", false);
        FourAnim.GetComponent<Animator>().SetBool("show", false);
        FourAnim.GetComponent<Animator>().SetBool("show", true);
        Invoke("DisableSixFour", 2.0f);
    }
    void DisableSixFour()
    {
        ScoreBoard.SetActive(true);
        RunsText.SetActive(true);
        SlideBanner.SetActive(true);
        SixAnim.SetActive(false);
        FourAnim.SetActive(false);
    }

    public void ResumeAnimator()
    {
        if (b_GameResumed)
        {
            animator.StartPlayback();
        }
    }

    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            PauseGame();
        }
    }



    public void ResumeGame()
	{
		GameManager._obj.b_isGamePaused = false;
		b_GamePause = false;
		Time.timeScale = 1;
		pauseScreen.SetActive(false);

#if UNITY_ANDROID
		AudioListener.pause = false;
#endif
    }
    public void PauseGame()
    {
		GameManager._obj.b_isGamePaused = true;
		b_GamePause = true;
		Time.timeScale = 0;
		SoundManagaer._obj.soundHandler = SoundHandler;
		SoundManagaer._obj.toggleSoundButton();
#if UNITY_ANDROID
        AudioListener.pause = true;
#endif
        pauseScreen.SetActive(true);
    }


    public void ShowFireWorks()
    {
        Instantiate(Fireworks[UnityEngine.Random.Range(0, Fireworks.Length)], fireworksContaner.transform.position, Quaternion.identity);
    }
}
