/*
 * Loads the scene named in the static LevelName in the background, starting two seconds after
 * Start. Activation is held back until progress reaches 0.85, and then the scene is allowed to
 * switch.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LoadingPage : MonoBehaviour
{
    public static string LevelName = "New";

    AsyncOperation _async;

    bool ChangeScene;
    float timerVal;

    [SerializeField]
    private GUIText _loadingText;
    [SerializeField]
    private LoadingProgressBar _ProgressBar;
    [SerializeField]
    private bool IsRestMenuAnimation;
    float targetTimer = 1f;

    void Start()
    {
        ChangeScene = false;
        timerVal = 0f;
        _loadingText.text = "Loading ";
        Invoke("LoadNextScene", 2f);
        PlayerPrefs.SetInt("ISFromLoadingPage", 0);
    }

    void LoadNextScene()
    {
        StartCoroutine(LoadLevelAsync());
    }

    #region Load_Asynchronously
    IEnumerator LoadLevelAsync()
    {
        // An empty name ends the coroutine, so _async stays null and Update never switches the
        // scene.
        if (LevelName == string.Empty) yield break;
        _async = Application.LoadLevelAsync(LevelName);
        _async.allowSceneActivation = false;
        yield return _async;
    }
    #endregion

    void Update()
    {
        if (!ChangeScene && _async != null)
        {
            // Unity reports progress of at most 0.9 while activation is held back, so a threshold
            // above 0.9 would never be reached.
            if (_async.progress >= 0.85f)
            {
                ChangeScene = true;
                _async.allowSceneActivation = ChangeScene;
            }
        }
    }

}
