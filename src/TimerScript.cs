/*
 * Counts down a per-level time limit shown as mm:ss in a GUIText and, when time runs out, opens a
 * panel offering extra time. Start waits one second before reading the limit from LevelManager's
 * Level_Time array. Update only counts down while the game has started, no help is showing and no
 * offer is open. VideoSuccessGiveTime handles an accepted offer by adding 30 seconds and resuming
 * the countdown, while Call_LFRejectedVideo fails the level.
 */
using UnityEngine;

public class TimerScript : MonoBehaviour {
    /// <summary>
    /// Set in Awake so other scripts can reach the live instance.
    /// </summary>
    public static TimerScript myScript;
    public float TimerTime;
    
    public bool Is_LevelFailByTime;
    int SelectedLevel;
    int min;
	int sec;
    public GameObject Panel_TimeVideo;
    public bool Is_AskingTime;
    #region AwakeNStart
    void Awake()
    {
        myScript = this;
    }
    void Start ()
    {
        gameObject.GetComponent<GUIText>().text = min.ToString("00") + ":" + sec.ToString("00");
		// Without the Is_NewGame key the first level is assumed.
		if (!PlayerPrefs.HasKey (MyGameEnums.Is_NewGame)) {
			SelectedLevel = 1;
		} else {
			SelectedLevel = LevelManager.myScript.SelectedLevel;
		}

        Invoke("GetTargetTime", 1f);
    }
    #endregion

    void GetTargetTime()
    {
        // SelectedLevel is 1-based, so level 3 reads index 2.
        TimerTime = LevelManager.myScript.Level_Time[SelectedLevel - 1];
    }

    void Update ()
    {
        if (GameManager.myScript.Is_GameStarted && TimerTime > 0 && !Help_Manager.myScript.Is_HelpShowing && !Is_AskingTime)
        {
            TimerTime -= Time.deltaTime;
            // Rounding up means 59.2 seconds left becomes 60, which shows as 01:00.
            min = Mathf.CeilToInt(TimerTime) / 60;
			sec = Mathf.CeilToInt(TimerTime) % 60;
			gameObject.GetComponent<GUIText>().text = min.ToString("00") + ":" + sec.ToString("00");

            if (LevelManager.myScript.SelectedLevel == 5)
            {
                // On level 5, Check_MC runs at expiry before the branch below reads
                // Is_MissionComp.
                if (!Is_LevelFailByTime && TimerTime <= 0 && !GameManager.myScript.Is_MissionComp)
                {
                    GameManager.myScript.Check_MC();
                }
            }

            // On levels 15 and 5, expiry with the mission complete levels up; elsewhere expiry
            // only asks for time when the mission is incomplete.
            if (LevelManager.myScript.SelectedLevel == 15 ||LevelManager.myScript.SelectedLevel == 5)
            {
                if (!Is_LevelFailByTime && TimerTime <= 0 && !Is_AskingTime)
                {
                    if (GameManager.myScript.Is_MissionComp)
                    {
                        GameManager.myScript.LevelUp();
                    }
                    else
                    {
                        AskTimeWithVideo();
                    }
                }
            }
            else
            {
                if (!Is_LevelFailByTime && TimerTime <= 0 && !GameManager.myScript.Is_MissionComp && !Is_AskingTime)
                {
                    AskTimeWithVideo();
                }
            }
        }
    }
    #region Video


    public void AskTimeWithVideo()
    {
        // While this is set, Update stops counting down and cannot ask again until the panel is
        // answered.
        Is_AskingTime = true;
        Panel_TimeVideo.gameObject.SetActive(true);
        print("Ask Time With Video Here");
    }

    public void Call_LFRejectedVideo()
    {
        print("LevelFail");
        // This keeps every expiry branch in Update from firing again.
        Is_LevelFailByTime = true;
        GameManager.myScript.LF_In(1);
        Panel_TimeVideo.gameObject.SetActive(false);
    }


    public void VideoSuccessGiveTime()
    {
        TimerTime += 30f;
        Panel_TimeVideo.gameObject.SetActive(false);
        Is_AskingTime = false;
    }
    #endregion

}
