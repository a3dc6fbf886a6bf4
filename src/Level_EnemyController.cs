/*
 * Keeps a level's enemies and bosses behind a static instance. AlertEnemys sends every living
 * enemy to a crouch point once, and On_Boss activates all boss objects.
 */
using UnityEngine;

public class Level_EnemyController : MonoBehaviour
{
  
    public static Level_EnemyController myScript;
    public GameObject[] This_LevelEnemys;
    public bool Is_Alert;

    public GameObject[] Boss;



    void Awake()
    {
        myScript = this;
    }

    /// <summary>
    /// Is_Alert is checked for each enemy but set only after the last index, so the first call
    /// alerts every living enemy and later calls do nothing; null entries are skipped. Each enemy
    /// needs an EnemyDetails component and a parent that has an EnemyController_New.
    /// </summary>
    public void AlertEnemys()
    {
        print("This is Alert");
        for (int i = 0; i < This_LevelEnemys.Length; i++)
        {
            if (This_LevelEnemys[i] != null)
            {
                if (!Is_Alert)
                {
                    if (!This_LevelEnemys[i].GetComponent<EnemyDetails>().Is_Dead)
                    {
                        This_LevelEnemys[i].transform.parent.GetComponent<EnemyController_New>().Check_CrouchPoint();
                    }
                }
            }
            if (i == (This_LevelEnemys.Length - 1))
            {
                Is_Alert = true;
            }
        }
    }

    public void On_Boss()
    {
        for (int i = 0; i < Boss.Length; i++)
        {
            Boss[i].gameObject.SetActive(true);
        }
    }

}
