/*
 * Shows one sprite child of GUIObj, chosen by the static LoadingPage index, by placing it near the
 * origin and moving the others far away.
 */
using UnityEngine;
using System.Collections.Generic;
public class LoadingScreenManager : MonoBehaviour
{
    public static int LoadingPage;
    public GameObject GUIObj;

      public List<Component> GUIObjs;

    void Awake()
    {
        if (GUIObj != null)
        {
            GUIObjs = new List<Component>(GUIObj.GetComponentsInChildren(typeof(SpriteRenderer)));
        }
    }

	void Start ()
	{
        LoadingPageM();
        print(" " + LoadingPage);
	}

   

	void Update ()
	{
	}

    void LoadingPageM()
    {
        // Loops over indices 0 to 6, so GUIObjs needs at least seven sprites; a LoadingPage value
        // outside that range hides all of them.
        for (int i = 0; i <= 6; i++)
        {
            if (i == LoadingPage)
            {
                GUIObjs[i].transform.position = new Vector3(0, 1.0f, 0);
            }
            else
            {
                GUIObjs[i].transform.position = new Vector3(100, 100, 100);
            }
        }
    }

}
