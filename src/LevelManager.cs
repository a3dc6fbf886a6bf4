/*
 * Sets up one gameplay scene for the chosen level. Awake first decides SelectedLevel: it is forced
 * to 1 on a first run of the intro scene and otherwise read from PlayerPrefs. It then turns on the
 * day or night theme with the matching camera pose, skybox, fog and music. After that it fills
 * per-level tables of time limits, objective text, reward money, boss names and enemy counts for
 * whichever of the three theme scenes is loaded. Level numbers are 1-based and each table is read
 * at SelectedLevel - 1, so a level's entries sit at the same index in every array. SetTargets and
 * Check_Level_On read these tables and are not called here, so they must run after Awake.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake to the most recently awakened instance; the tracking method reads
    /// SelectedLevel through it rather than through this.
    /// </summary>
    public static LevelManager myScript;
    /// <summary>
    /// 1-based level number; every per-level array is read at SelectedLevel - 1, so a value of 0,
    /// which is what PlayerPrefs.GetInt returns for a missing key, or one above the array length
    /// throws an IndexOutOfRangeException.
    /// </summary>
    public int SelectedLevel;

    public GUIText Text_Target;
    public GUIText Text_BossName;
    public GUIText Text_TargetMoney;

    /// <summary>
    /// One entry per level for the loaded theme; a single space marks a level without a named boss,
    /// and SetTargets compares against exactly that string.
    /// </summary>
    public string[] Level_BossName;
    /// <summary>
    /// Overwritten in Awake with 20 values, one per level, whatever was set in the Inspector.
    /// </summary>
    public int[] Level_Time;
    public int[] Level_Money;
    /// <summary>
    /// Objective text per level for theme scenes 1, 2 and 3 respectively; the leading newlines are
    /// part of the shown text.
    /// </summary>
    public string[] Level_Target1;
    public string[] Level_Target2;
    public string[] Level_Target3;

    public GameObject Levels_Obj;
    /// <summary>
    /// Indexed by SelectedLevel - 1 in normal play; index 20 is used instead when the help flag is
    /// set, so the array needs at least 21 entries.
    /// </summary>
    public GameObject[] Levels_Objs;

    /// <summary>
    /// Filled in Awake only when one of the three theme scenes is loaded; in any other scene they
    /// keep their Inspector values.
    /// </summary>
    public int[] Level_EnemyCounts;
    public int[] Level_EnemyBossCounts;

    /// <summary>
    /// Index 0 is the day setup, used for odd levels and for a run with no new-game key; index 1 is
    /// the night setup, used for even levels.
    /// </summary>
    public GameObject[] Theme_Obj;

    /// <summary>
    /// One transform per level; Check_Theme_On copies its position and rotation to GameCamera.
    /// </summary>
    public GameObject[] Cam_Pos;
    public GameObject GameCamera;

    /// <summary>
    /// Day and night skyboxes for themes 1, 2 and 3; Check_Theme_On picks one by scene name and
    /// level parity.
    /// </summary>
    public Material SkyBox_Day1;
    public Material SkyBox_Night1;
    public Material SkyBox_Day2;
    public Material SkyBox_Night2;
    public Material SkyBox_Day3;
    public Material SkyBox_Night3;

    /// <summary>
    /// Fog colours paired with the skyboxes above, chosen the same way.
    /// </summary>
    public Color Fog_Day;
    public Color Fog_Night;

    public Color Fog_Day2;
    public Color Fog_Night2;

    public Color Fog_Day3;
    public Color Fog_Night3;

    /// <summary>
    /// Order matters here: SelectedLevel is set before Check_Theme_On, which indexes Cam_Pos with
    /// it, and the tables are filled before anything can call SetTargets.
    /// </summary>
    void Awake()
    {
        myScript = this;

        // With no new-game key stored and the intro scene loaded, the level is forced to 1; in
        // every other case it comes from PlayerPrefs.
        if (!PlayerPrefs.HasKey(MyGameEnums.Is_NewGame) && Application.loadedLevelName == "IntroScene")
        {
            SelectedLevel = 1;
        }
        else
        {
            SelectedLevel = PlayerPrefs.GetInt(MyGameEnums.Selected_Level);
        }
        Debug.Log("SelectedLevel ;" + SelectedLevel);

        // Runs before the tables below are filled; it depends only on SelectedLevel, the scene
        // name and the new-game key.
        Check_Theme_On();

        print("Present Level : " + SelectedLevel);
        // Example: level 3 reads index 2, which gives 120.
        Level_Time = new int[] { 60, 90, 120, 150, 60, 150, 180, 180, 200, 90, 240, 240, 240, 260, 75, 280, 300, 320, 320, 360 };

        #region // ** Target Name's
        // Theme 1 objectives; entry n-1 is shown for level n when Theme1_1 is loaded.
        Level_Target1 = new string[]{  "\n\nWipe All '3' Enemies Out!",						//1
										"\n\nWipe All Enemies Out!",						    //2
										"\n\n\nKill Enemies To Elicit The Boss\nAnd Strike Him!",						//3
										"\n\n\nKill Enemies To Elicit The Boss,\nThen Kill Him Before He Flee!",						//4
										"\n\nShoot Down Those Fleeing Enemies\nAs Much As Possible",				//5
										"\n\nWipe All Enemies Out!",						    //6
										"\n\n\nKill Enemies To Elicit\nThe Boss And Strike Him!",						//7
										"\n\nWipe All Enemies Out!",							//8
										
										"\n\n\nKill Enemies To Elicit The Boss,\nThen Kill Him Before He Flee!",						//9
										"\n\nWipe All Enemies Out!",							//10
										"\n\nWipe All Enemies Out!",							//11
										"\n\n\nKill Enemies To Elicit\nThe Boss And Strike Him!",						//12
										"\n\nWipe All Enemies Out!",						    //13
										"\n\n\nKill Enemies To Elicit The Boss,\nThen Kill Him Before He Flee!",						//14
										"\n\nShoot Down Those Fleeing Enemies\nAs Much As Possible",				//15
										"\n\nWipe All Enemies Out!",						//16
										
										"\n\n\nKill Enemies To Elicit\nThe Boss And Strike Him!",						//17
										"\n\nWipe All Enemies Out!",							//18
										"\n\n\nKill Enemies To Elicit The Boss,\nThen Kill Him Before He Flee!",						//19
										"\n\nWipe All Enemies Out!"};							//20
        
        

        // Theme 2 objectives; the level 20 entry is a survive-until-the-clock-stops objective
        // instead of a wipe-out objective.
        Level_Target2 = new string[] { "\n\nWipe All '3' Enemies Out!",									//1
										"\n\nWipe All Enemies Out!",									//2		
										"\n\n\nKill Enemies To Elicit The Boss\nAnd Strike Him!",									//3
										"\n\n\nKill Enemies To Elicit The Boss,\nThen Kill Him Before He Flee!",									//4
										"\n\nShoot Down Those Fleeing Enemies\nAs Much As Possible",							//5
										"\n\nWipe All Enemies Out!",									//6
										"\n\n\nKill Enemies To Elicit\nThe Boss And Strike Him!",									//7
										"\n\nWipe All Enemies Out!",											//8
										
										"\n\n\nKill Enemies To Elicit The Boss,\nThen Kill Him Before He Flee!",									//9
										"\n\nWipe All Enemies Out!",											//10
										"\n\nWipe All Enemies Out!",											//11
										"\n\n\nKill Enemies TElicit\nThe Boss And Strike Him!",									//12
										"\n\nWipe All Enemies Out!",										//13
										"\n\n\nKill Enemies To Elicit The Boss,\nThen Kill Him Before He Flee!",									//14
										"\n\nShoot Down Those Fleeing Enemies\nAs Much As Possible",							//15
										"\n\nWipe All Enemies Out!",									//16
										
										"\n\n\nKill Enemies To Elicit\nThe Boss And Strike Him!",									//17
										"\n\nWipe All Enemies Out!",										//18
										"\n\n\nKill Enemies To Elicit The Boss,\nThen Kill Him Before He Flee!",									//19
										"\n\nResist Enemies'\nFire Until The Clock Stop!" };									//20
        
        

        // Theme 3 objectives, read by SetTargets when Theme3_1 is loaded.
        Level_Target3 = new string[] { "\n\nWipe All '3' Enemies Out!",					//1
										"\n\nWipe All Enemies Out!",						//2
										"\n\n\nKill Enemies To Elicit The Boss\nAnd Strike Him!",					//3
										"\n\n\nKill Enemies To Elicit The Boss,\nThen Kill Him Before He Flee!",					//4
										"\n\nShoot Down Those Fleeing Enemies\nAs Much As Possible",			//5
										"\n\nWipe All Enemies Out!",						//6
										"\n\n\nKill Enemies TO Elicit\nThe Boss And Strike Him!",					//7
										"\n\nWipe All Enemies Out!",							//8
										
										"\n\n\nKill Enemies To Elicit The Boss,\nThen Kill Him Before He Flee!",					//9
										"\n\nWipe All Enemies Out!",					        //10
										"\n\nWipe All Enemies Out!",						//11
										"\n\n\nKill Enemies TO Elicit\nThe Boss And Strike Him!",					//12
										"\n\nWipe All Enemies Out!",						//13
										"\n\n\nKill Enemies To Elicit The Boss,\nThen Kill Him Before He Flee!",					//14
										"\n\nShoot Down Those Fleeing Enemies\nAs Much As Possible",			//15
										"\n\nWipe All Enemies Out!",						//16
										
										"\n\n\nKill Enemies TO Elicit\nThe Boss And Strike Him!",					//17
										"\n\nWipe All Enemies Out!",						//18
										"\n\n\nKill Enemies To Elicit The Boss,\nThen Kill Him Before He Flee!",					//19
										"\n\nResist Enemies'\nFire Until The Clock Stop!" };							//20

        #endregion

        #region // ** Level Wins Moneys
        // At most one of these three blocks runs, chosen by scene name; the money and boss-count
        // tables are identical across themes, while boss names and enemy counts differ.
        if (Application.loadedLevelName == "Theme1_1")
        {
            // Example: level 20 reads index 19, which gives a reward of 600.
            Level_Money = new int[] { 150, 250, 300, 350, 350, 300, 300, 350, 350, 500, 350, 350, 400, 400, 450, 400, 400, 450, 450, 600 };
            Level_BossName = new string[] {" ",										//1
											" ",									//2
											"NICKY MAREZZO",						//3
											"HARVEY MORAN",							//4
											" ",									//5
											" ",									//6
											"JOE CASSIDY",							//7
											" ",									//8

											"FRED SIEGEL",							//9
											" ",									//10
											" ",									//11
											"ABE LUCIANO",							//12
											" ",									//13
											"EDDIE ANGLIN",							//14
											" ",									//15
											" ",									//16

											"VINCENT MCNAULTY",						//17
											" ",									//18
											"SANTO ANDERSON",						//19
											" "};									//20

            // The boss count is 1 exactly on levels 3, 4, 7, 9, 12, 14, 17 and 19, the same levels
            // that have a boss name.
            Level_EnemyCounts = new int[] { 3, 4, 4, 4, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 10, 7, 4, 5, 5, 5 };
            Level_EnemyBossCounts = new int[] { 0, 0, 1, 1, 0, 0, 1, 0, 1, 0, 0, 1, 0, 1, 0, 0, 1, 0, 1, 0 };
        }

        if (Application.loadedLevelName == "Theme2_1")
        {
            Level_Money = new int[] { 150, 250, 300, 350, 350, 300, 300, 350, 350, 500, 350, 350, 400, 400, 450, 400, 400, 450, 450, 600 };
            Level_BossName = new string[] {" ",										//1
											" ",									//2
											"MOLLY FINNEGAN",						//3
											"SADIE BARKER",							//4
											" ",									//5
											" ",									//6
											"KATE FLOYD",							//7
											" ",									//8
											
											"BENNIE AXLER",							//9
											" ",									//10
											" ",									//11
											"GORDON ASHLEY",						//12
											" ",									//13
											"SALVATORE CALLOWAY",					//14
											" ",									//15
											" ",									//16
											
											"ANGELO VITI",							//17
											" ",									//18
											"PHILLIP MOSELEY",						//19
											" "};									//20


            // Differs from theme 1 only at levels 9, 10 and 13 (4 instead of 5) and at level 17 (3
            // instead of 4).
            Level_EnemyCounts = new int[] { 3, 4, 4, 4, 5, 5, 5, 5, 4, 4, 5, 5, 4, 5, 10, 7, 3, 5, 5, 5 };
            Level_EnemyBossCounts = new int[] { 0, 0, 1, 1, 0, 0, 1, 0, 1, 0, 0, 1, 0, 1, 0, 0, 1, 0, 1, 0 };
        }

        if (Application.loadedLevelName == "Theme3_1")
        {
            Level_Money = new int[] { 150, 250, 300, 350, 350, 300, 300, 350, 350, 500, 350, 350, 400, 400, 450, 400, 400, 450, 450, 600 };
            Level_BossName = new string[] {" ",										//1
											" ",									//2
											"PAUL CUCCINNI",						//3
											"JACKIE O'CONNOR",						//4
											" ",									//5
											" ",									//6
											"CHARLES VITORELLO",					//7
											" ",									//8

											"FRANKIE REARDON",						//9
											" ",									//10
											" ",									//11
											"CARMINE LUCIANO",						//12
											" ",									//13
											"AL SHAGGINAW",							//14
											" ",									//15
											" ",									//16
											
											"TOMMY CALDWELL",						//17
											" ",									//18
											"LESTER BARKER",						//19
											" "};									//20

            // Differs from theme 1 at levels 9, 12, 14, 18 and 19.
            Level_EnemyCounts = new int[] { 3, 4, 4, 4, 5, 5, 5, 5, 4, 5, 5, 4, 5, 4, 10, 7, 4, 7, 3, 5 };
            Level_EnemyBossCounts = new int[] { 0, 0, 1, 1, 0, 0, 1, 0, 1, 0, 0, 1, 0, 1, 0, 0, 1, 0, 1, 0 };
        }
        #endregion

        // On Android only, the ad manager is passed the level number; AdsManager.mee must already
        // exist at this point or this line throws.
        if (Application.platform == RuntimePlatform.Android)
        {
            AdsManager.mee.IngameAd(myScript.SelectedLevel);
        }

        // Runs last, so the analytics event uses the final SelectedLevel.
        InGame_Tracking();
    }

    /// <summary>
    /// Sends an InGameUnique event the first time a level is played in each theme scene. It builds
    /// a PlayerPrefs key from the theme and the level (for example SC2LV5 for level 5 of Theme2_1);
    /// that key reads as 0 until the event has been sent and is then set to 1, so later visits skip
    /// the send. Scenes other than the three themes send nothing.
    /// </summary>
    public void InGame_Tracking()
    {
        if (Application.loadedLevelName == "Theme1_1" && PlayerPrefs.GetInt("SC1LV" + myScript.SelectedLevel, 0) == 0)
        {
            Analytics.gua.sendEventHit("InGameUnique", "SC1LV" + myScript.SelectedLevel);
            // Setting the key right after sending means that a repeated call, in this run or a
            // later one, sends nothing more for this level.
            PlayerPrefs.SetInt("SC1LV" + myScript.SelectedLevel, 1);
            Debug.Log("done tracking for SC1 level No=" + myScript.SelectedLevel);
        }

        if (Application.loadedLevelName == "Theme2_1" && PlayerPrefs.GetInt("SC2LV" + myScript.SelectedLevel, 0) == 0)
        {
            Analytics.gua.sendEventHit("InGameUnique", "SC2LV" + myScript.SelectedLevel);
            PlayerPrefs.SetInt("SC2LV" + myScript.SelectedLevel, 1);
            Debug.Log("done tracking for SC2LV level No=" + myScript.SelectedLevel);
        }

        if (Application.loadedLevelName == "Theme3_1" && PlayerPrefs.GetInt("SC3LV" + myScript.SelectedLevel, 0) == 0)
        {
            Analytics.gua.sendEventHit("InGameUnique", "SC3LV" + myScript.SelectedLevel);
            PlayerPrefs.SetInt("SC3LV" + myScript.SelectedLevel, 1);
            Debug.Log("done tracking for SC1 level No=" + myScript.SelectedLevel);
        }
    }

    /// <summary>
    /// Fills the three labels from the tables for the current level and must run after Awake.
    /// Example: in Theme1_1 at level 3 the money label becomes +300 and the boss label shows that
    /// level's name wrapped in two pairs of single quotes. For levels whose boss entry is a single
    /// space the boss label is left as it was.
    /// </summary>
    public void SetTargets()
    {
        if (Application.loadedLevelName == "Theme1_1")
        {
            Text_Target.text = Level_Target1[SelectedLevel - 1];
            Text_TargetMoney.text = "+" + Level_Money[SelectedLevel - 1];
            if (Level_BossName[SelectedLevel - 1] != " ")
            {
                Text_BossName.text = "''" + Level_BossName[SelectedLevel - 1] + "''";
            }
        }
        if (Application.loadedLevelName == "Theme2_1")
        {
            Text_Target.text = Level_Target2[SelectedLevel - 1];
            Text_TargetMoney.text = "+" + Level_Money[SelectedLevel - 1];
            if (Level_BossName[SelectedLevel - 1] != " ")
            {
                Text_BossName.text = "''" + Level_BossName[SelectedLevel - 1] + "''";
            }
        }
        if (Application.loadedLevelName == "Theme3_1")
        {
            Text_Target.text = Level_Target3[SelectedLevel - 1];
            Text_TargetMoney.text = "+" + Level_Money[SelectedLevel - 1];
            if (Level_BossName[SelectedLevel - 1] != " ")
            {
                Text_BossName.text = "''" + Level_BossName[SelectedLevel - 1] + "''";
            }
        }
    }

    void Start()
    {

    }

    
    void Update()
    {

    }

    /// <summary>
    /// Enables one level's content object: entry 20, the 21st, when the stored help flag equals the
    /// string "true", and otherwise the entry for SelectedLevel.
    /// </summary>
    public void Check_Level_On()
    {
        if (PlayerPrefs.GetString(MyGameEnums.Help_Need) == "true")
        {
            Levels_Objs[20].gameObject.SetActive(true);
        }
        else
        {
            Levels_Objs[SelectedLevel - 1].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Sets the scene's look and music: odd levels get the day setup (Theme_Obj[0]) and even levels
    /// the night setup (Theme_Obj[1]). For example, level 4 in Theme2_1 gets SkyBox_Night2,
    /// Fog_Night2 and Sound_Theme2_2. The first block applies the theme 1 day setup whenever no
    /// new-game key exists; if a theme scene is also loaded, its block runs afterwards and its
    /// skybox and fog replace the first ones.
    /// </summary>
    public void Check_Theme_On()
    {
        if (!PlayerPrefs.HasKey(MyGameEnums.Is_NewGame))
        {
            Theme_Obj[0].gameObject.SetActive(true);
            GameCamera.transform.position = Cam_Pos[SelectedLevel - 1].transform.position;
            GameCamera.transform.eulerAngles = Cam_Pos[SelectedLevel - 1].transform.eulerAngles;
            RenderSettings.skybox = SkyBox_Day1;
            RenderSettings.fogColor = Fog_Day;
            // Sound is skipped when no SoundManager instance exists; theme 1 is the only theme
            // that also starts the helicopter sound.
            if (SoundManager.myScript != null)
            {
                SoundManager.myScript.Sound_Theme1_1.GetComponent<AudioSource>().Play();
                SoundManager.myScript.Sound_Theme1_1.GetComponent<AudioSource>().loop = true;
                SoundManager.myScript.Sound_Helicopter.GetComponent<AudioSource>().Play();
            }
        }

        if (Application.loadedLevelName == "Theme1_1")
        {
            // Level parity chooses night for even levels and day for odd ones, in every theme.
            if (SelectedLevel % 2 == 0)
            {
                Theme_Obj[1].gameObject.SetActive(true);
                GameCamera.transform.position = Cam_Pos[SelectedLevel - 1].transform.position;
                GameCamera.transform.eulerAngles = Cam_Pos[SelectedLevel - 1].transform.eulerAngles;
                RenderSettings.skybox = SkyBox_Night1;
                RenderSettings.fogColor = Fog_Night;
                if (SoundManager.myScript != null)
                {
                    SoundManager.myScript.Sound_Theme1_2.GetComponent<AudioSource>().Play();
                    SoundManager.myScript.Sound_Theme1_2.GetComponent<AudioSource>().loop = true;
                    SoundManager.myScript.Sound_Helicopter.GetComponent<AudioSource>().Play();
                }
            }
            else
            {
                Theme_Obj[0].gameObject.SetActive(true);
                GameCamera.transform.position = Cam_Pos[SelectedLevel - 1].transform.position;
                GameCamera.transform.eulerAngles = Cam_Pos[SelectedLevel - 1].transform.eulerAngles;
                RenderSettings.skybox = SkyBox_Day1;
                RenderSettings.fogColor = Fog_Day;
                if (SoundManager.myScript != null)
                {
                    SoundManager.myScript.Sound_Theme1_1.GetComponent<AudioSource>().Play();
                    SoundManager.myScript.Sound_Theme1_1.GetComponent<AudioSource>().loop = true;
                    SoundManager.myScript.Sound_Helicopter.GetComponent<AudioSource>().Play();
                }
            }
        }
        if (Application.loadedLevelName == "Theme2_1")
        {
            if (SelectedLevel % 2 == 0)
            {
                Theme_Obj[1].gameObject.SetActive(true);
                GameCamera.transform.position = Cam_Pos[SelectedLevel - 1].transform.position;
                GameCamera.transform.eulerAngles = Cam_Pos[SelectedLevel - 1].transform.eulerAngles;
                RenderSettings.skybox = SkyBox_Night2;
                RenderSettings.fogColor = Fog_Night2;
                if (SoundManager.myScript != null)
                {
                    SoundManager.myScript.Sound_Theme2_2.GetComponent<AudioSource>().Play();
                    SoundManager.myScript.Sound_Theme2_2.GetComponent<AudioSource>().loop = true;
                }
            }
            else
            {
                Theme_Obj[0].gameObject.SetActive(true);
                GameCamera.transform.position = Cam_Pos[SelectedLevel - 1].transform.position;
                GameCamera.transform.eulerAngles = Cam_Pos[SelectedLevel - 1].transform.eulerAngles;
                RenderSettings.skybox = SkyBox_Day2;
                RenderSettings.fogColor = Fog_Day2;
                if (SoundManager.myScript != null)
                {
                    SoundManager.myScript.Sound_Theme2_1.GetComponent<AudioSource>().Play();
                    SoundManager.myScript.Sound_Theme2_1.GetComponent<AudioSource>().loop = true;
                }
            }
        }
        if (Application.loadedLevelName == "Theme3_1")
        {
            if (SelectedLevel % 2 == 0)
            {
                Theme_Obj[1].gameObject.SetActive(true);
                GameCamera.transform.position = Cam_Pos[SelectedLevel - 1].transform.position;
                GameCamera.transform.eulerAngles = Cam_Pos[SelectedLevel - 1].transform.eulerAngles;
                RenderSettings.skybox = SkyBox_Night3;
                RenderSettings.fogColor = Fog_Night3;
                if (SoundManager.myScript != null)
                {
                    SoundManager.myScript.Sound_Theme3_2.GetComponent<AudioSource>().Play();
                    SoundManager.myScript.Sound_Theme3_2.GetComponent<AudioSource>().loop = true;
                }
            }
            else
            {
                Theme_Obj[0].gameObject.SetActive(true);
                GameCamera.transform.position = Cam_Pos[SelectedLevel - 1].transform.position;
                GameCamera.transform.eulerAngles = Cam_Pos[SelectedLevel - 1].transform.eulerAngles;
                RenderSettings.skybox = SkyBox_Day3;
                RenderSettings.fogColor = Fog_Day3;
                if (SoundManager.myScript != null)
                {
                    SoundManager.myScript.Sound_Theme3_1.GetComponent<AudioSource>().Play();
                    SoundManager.myScript.Sound_Theme3_1.GetComponent<AudioSource>().loop = true;
                }
            }
        }
    }

}
