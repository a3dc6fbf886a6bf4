using UnityEngine;
using System.Collections;

/// <summary>
/// Loading screen that counts a shown percentage up by 1 per tick and loads levelName once the
/// count reaches 100.
/// </summary>
public class Loading_RS : MonoBehaviour {

    public static string levelName = "";

    //defines the loading screen contents
    public GUITexture LoadingScreen;

    //define percentage value
    int PercentageValue = 0;

    //define text for percentage value
    public GUIText Text_Per;

    //define the object that indicated the loading progress
    public GUITexture progressBar;

    //load progress value from unity
    float loadProgress = 0f;

	void Start () {

        // scale the loading screen to fit the current screen resolution
        LoadingScreen.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
        LoadingScreen.transform.localPosition = Vector3.zero;
	}
	
	void Update () {
	
        // The load starts only after the level is fully streamed and the counter has reached 100.
        if (Application.GetStreamProgressForLevel(levelName) == 1.0f)
        {
            if (PercentageValue == 100)
            {
                Invoke("LoadLevel", 0f);
            }
            InvokeRepeating("PercentageInc", 1f, 0.01f);
        }
        else
        {
            InvokeRepeating("PercentageInc", 0.01f, 0.01f);
        }
	}

    // actually load the level
    void LoadLevel()
    {
        Application.LoadLevel(levelName);
    }

    /// <summary>
    /// A separate path that loads the given scene asynchronously and shows Unity's raw progress
    /// from 0 to 1, not a percentage.
    /// </summary>
    public void loadLevel(string levelName)
    {
        StartCoroutine(DisplayLoadingScreen(levelName));
    }

    IEnumerator DisplayLoadingScreen(string levelToLoad)
    {
        AsyncOperation async = Application.LoadLevelAsync(levelToLoad);
        while (!async.isDone)
        {
            loadProgress = async.progress;
            print("PercentageVale : " + loadProgress);
            Text_Per.text = ""+loadProgress;
            yield return null;
        }
    }

    void PercentageInc()
    {
        // The counter stops at 100, the value Update waits for.
        if(PercentageValue < 100)
        {
            PercentageValue = PercentageValue + 1;
            Text_Per.text = "" + PercentageValue + "%";
        }
    }
}
