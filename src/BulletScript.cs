/*
 * Every frame this casts a ray along the object's forward axis to swap the crosshair and show the
 * aimed enemy's name and health, and it fires when Right Control is pressed or the shoot button is
 * tapped. A shot spends one bullet from the saved total and alerts enemies. The firing ray's hit
 * tag sets the result: head tags mark the enemy dead, chest tags take 50 health, leg tags 35,
 * barrels and wood boxes are set off, and base or prop surfaces get smoke. Enemy components are
 * reached by climbing a fixed number of parents from the hit collider, so each tag's hierarchy
 * depth must match the enemy objects. With no bullets left, an out-of-bullets panel fades in, and
 * its store button loads the menu through a loading scene.
 */
using System;
using UnityEngine;

public class BulletScript : MonoBehaviour
{
    /// <summary>
    /// Awake sets this to the most recently awakened instance, giving one shared handle to this
    /// component.
    /// </summary>
    public static BulletScript myScript;

    public GameObject EnemyChar;
    /// <summary>
    /// Seconds before AfterShoot allows another shot, and also the length of the shoot button's
    /// fade back to alpha 0.5.
    /// </summary>
    public float BulletReloadTime;

    /// <summary>
    /// Index 0 is the idle crosshair and index 1 is the one shown on a live enemy, so at least two
    /// entries are needed.
    /// </summary>
    public GUITexture[] TargetTex;
    public GUITexture Btn_Shoot;
    public GameObject HeadShot_Obj;
    /// <summary>
    /// Counts bullets spent through this instance and is never reset here.
    /// </summary>
    public int UsedBullets;
    /// <summary>
    /// Root of the last live enemy under the aim, set by FindingTarget and read by FoundTarget; it
    /// keeps its value after the target is lost.
    /// </summary>
    public GameObject TempObj2;
    public GUITexture BlackPng;
    public GUITexture Panel_OutOfBullets;
    public GUITexture Btn_Store;

    public GameObject Smoke_Effect;
    /// <summary>
    /// Each spawned smoke instance overwrites this reference, and earlier instances are not
    /// destroyed here.
    /// </summary>
    public GameObject Smoke_Effect_temp;

    /// <summary>
    /// Cleared only when a shot's ray hits something within range, and set back by AfterShoot after
    /// BulletReloadTime.
    /// </summary>
    bool ReadyToShoot = true;

    float SpeedOfEnemy;

    /// <summary>
    /// Records the last enemy a shot affected; it is only written in this class.
    /// </summary>
    GameObject TempObj;

    //--------------------------------------------------------//
    void Awake()
    {
        myScript = this;
    }


    void Start()
    {
        // Hides the locked crosshair so the idle one shows until FindingTarget finds a live enemy.
        TargetTex[1].gameObject.SetActive(false);

    }


    void Update()
    {
        // The key fires even while the reward page is open, which mouse clicks cannot do.
        if (Input.GetKeyDown(KeyCode.RightControl))
        {
            ShootBullet();
        }

        // Runs every frame so the crosshair and enemy info follow the aim, whether or not a shot
        // was fired.
        FindingTarget();

        if (Input.GetMouseButtonDown(0) && RewardNewBie.Is_InRewardPage == false)
        {
            ButtonEventDown(Input.mousePosition);
        }


    }

    void ButtonEventDown(Vector3 Pos)
    {
        // The two buttons are tested separately, with GUITexture screen rects in pixels, the same
        // space as Input.mousePosition.
        if (Btn_Shoot.GetScreenRect().Contains(Pos))
        {
            ShootBullet();
        }

        if (Btn_Store.GetScreenRect().Contains(Pos))
        {
            // NoBullets_PopUp fades the store button to alpha 0.5, so only then does a tap count;
            // dropping it to 0.1 at once stops a second tap from starting another load.
            if (Btn_Store.GetComponent<GUITexture>().color.a >= 0.5f)
            {
                Btn_Store.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f);

                SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
                // The prefs value and static fields are set before Application.LoadLevel, so they
                // are already in place when Loading_T1 starts.
                PlayerPrefs.SetInt(MyGameEnums.CameFrom, 5);
                LoadingScreenManager.LoadingPage = 6;
                Loading_RS.levelName = "Menu";
                Application.LoadLevel("Loading_T1");
            }
        }
    }

    void FindingTarget()
    {
        RaycastHit hit;
        // The range here is 100000, but a shot only reaches 15000. An enemy between the two shows
        // as targeted, yet firing at it still spends a bullet and deals no damage.
        if (Physics.Raycast(transform.position, transform.forward, out hit, 100000))
        {
            if (hit.transform.tag == "Head" || hit.transform.tag == "Head_B1")
            {
                // Head colliders sit seven levels below the enemy root that holds EnemyDetails.
                if (hit.transform.parent.parent.parent.parent.parent.parent.parent.gameObject.GetComponent<EnemyDetails>().Is_Dead != true)
                {
                    TempObj2 = hit.transform.parent.parent.parent.parent.parent.parent.parent.gameObject;
                    FoundTarget();
                }
                else
                {
                    LostTarget();
                }
            }
            //------------
            else if (hit.transform.tag == "Chest")
            {
                // Chest colliders are direct children of the enemy root.
                if (hit.transform.parent.GetComponent<EnemyDetails>().Is_Dead != true)
                {
                    TempObj2 = hit.transform.parent.gameObject;
                    FoundTarget();
                }
                else
                {
                    LostTarget();
                }
            }

            else if (hit.transform.tag == "Chest_B1")
            {
                // Chest_B1 colliders sit five levels below the enemy root.
                if (hit.transform.parent.parent.parent.parent.parent.GetComponent<EnemyDetails>().Is_Dead != true)
                {
                    TempObj2 = hit.transform.parent.parent.parent.parent.parent.gameObject;
                    FoundTarget();
                }
                else
                {
                    LostTarget();
                }
            }
            //----------
            else if (hit.transform.tag == "Legs")
            {
                // Legs colliders are direct children of the enemy root.
                if (hit.transform.parent.GetComponent<EnemyDetails>().Is_Dead != true)
                {
                    TempObj2 = hit.transform.parent.gameObject;
                    FoundTarget();
                }
                else
                {
                    LostTarget();
                }
            }

            else if (hit.transform.tag == "Legs_B1")
            {
                // Legs_B1 colliders sit two levels below the enemy root.
                if (hit.transform.parent.parent.GetComponent<EnemyDetails>().Is_Dead != true)
                {
                    TempObj2 = hit.transform.parent.parent.gameObject;
                    FoundTarget();
                }
                else
                {
                    LostTarget();
                }
            }


            else if (hit.transform.tag != "PlayerCol")
            {
                LostTarget();
            }

        }
        else
        {
            // Nothing within range, so the idle crosshair shows.
            LostTarget();
        }
    }
    public void ShootBullet()
    {
        // If reload is not done, the timer has run out or the player is dead, the shot is ignored
        // silently and no pop-up is shown.
        if (ReadyToShoot == true && TimerScript.myScript.TimerTime > 0 && GameManager.myScript.Player_Health > 0)
        {

            // The bullet count lives in PlayerPrefs, so it carries across levels and sessions; at
            // 0 the out-of-bullets panel opens instead.
            if (PlayerPrefs.GetInt(MyGameEnums.Total_Bullets) >= 1)
            {
                if (PlayerPrefs.GetInt(MyGameEnums.Total_Bullets) >= 1)
                {
                    // The bullet is spent before the ray is cast, so it is used up even when the
                    // ray hits nothing.
                    PlayerPrefs.SetInt(MyGameEnums.Total_Bullets, PlayerPrefs.GetInt(MyGameEnums.Total_Bullets) - 1);
                    UsedBullets++;
                }

                if (SoundManager.myScript != null)
                {
                    // The first shot stops the pre-shoot track and starts the after track; later
                    // shots find it stopped and only play the gunshot.
                    if (SoundManager.myScript.Sound_InGame_B4Shoot.GetComponent<AudioSource>().isPlaying)
                    {
                        SoundManager.myScript.Sound_InGame_B4Shoot.GetComponent<AudioSource>().Stop();
                        SoundManager.myScript.Sound_InGame_Aftr.GetComponent<AudioSource>().Play();
                    }
                    SoundManager.myScript.Sound_Bullet.GetComponent<AudioSource>().Play();
                }


                //----

                iTween.FadeTo(Btn_Shoot.gameObject, iTween.Hash("alpha", 0.1, "time", 0, "delay", 0, "easetype", iTween.EaseType.linear));
                // The button snaps to 0.1, then after 0.1 s fades back to 0.5 over the reload
                // time. For a 2 s reload it is full again at 2.1 s, while ReadyToShoot returns at
                // 2 s.
                iTween.FadeTo(Btn_Shoot.gameObject, iTween.Hash("alpha", 0.5, "time", BulletReloadTime, "delay", 0.1, "easetype", iTween.EaseType.linear));


                RaycastHit hit;
                if (Physics.Raycast(transform.position, transform.forward, out hit, 15000))
                {
                    // Reload lock, zoom change and fired count only apply when the ray hits
                    // something; a miss leaves ReadyToShoot true.
                    ReadyToShoot = false;
                    //----
                    Camera.main.fieldOfView = Camera.main.fieldOfView + 4;
                    GameManager.myScript.Count_FiredBullets++;
                    // Invoke finds AfterShoot by its name string, so renaming that method silently
                    // stops reloading.
                    Invoke("AfterShoot", BulletReloadTime);
                    //----
                    Level_EnemyController.myScript.AlertEnemys();
                    //------------------------------//

                    if (hit.transform.tag == "Head" || hit.transform.tag == "Head_B1")
                    {
                        print("Bullet Hit");
                        // The same seven-parent climb as in FindingTarget, reaching the enemy
                        // root.
                        GameObject Temp = hit.transform.parent.parent.parent.parent.parent.parent.parent.gameObject;

                        if (Temp.gameObject.GetComponent<EnemyDetails>().Is_Dead != true)
                        {
                            // Persistent lifetime totals, kept apart from the per-level
                            // GameManager counts below.
                            PlayerPrefs.SetInt(MyGameEnums.Total_HeadShots, PlayerPrefs.GetInt(MyGameEnums.Total_HeadShots) + 1);
                            PlayerPrefs.SetInt(MyGameEnums.Total_Kills, PlayerPrefs.GetInt(MyGameEnums.Total_Kills) + 1);

                            Temp.gameObject.GetComponent<Animator>().SetInteger("AnimationTo", 20);

                            GameManager.myScript.Count_HeadShots++;

                            HeadShot_Obj.SetActive(true);

                            Temp.gameObject.GetComponent<EnemyDetails>().Enemy_Health = 0;
                            // Zeroing EnemyLife empties the shared enemy health display right
                            // away.
                            GameManager.myScript.EnemyLife = 0;
                            Temp.gameObject.GetComponent<EnemyDetails>().CheckDead2();

                            Temp.gameObject.GetComponent<EnemyDetails>().Blood_HeadShot.gameObject.SetActive(true);
 
                            if (hit.transform.parent.parent.parent.parent.parent.parent.parent.parent.gameObject.GetComponent<EnemyController_New>().Is_OnlyRun != true)
                            {

                            }

                            TempObj = Temp.gameObject;
                            // Is_Dead is set after CheckDead2. Later hits on this enemy then skip
                            // every branch, and FindingTarget treats it as lost.
                            Temp.gameObject.GetComponent<EnemyDetails>().Is_Dead = true;
                            if (SoundManager.myScript != null)
                            {
                                SoundManager.myScript.Sound_EnemyDie.GetComponent<AudioSource>().Play();
                            }
                        }

                    }
                    // Each branch is a separate if, but a collider has one tag, so at most one
                    // enemy branch runs per shot.
                    if (hit.transform.tag == "Chest_B1" && hit.transform.parent.parent.parent.parent.parent.gameObject.GetComponent<EnemyDetails>().Is_Dead != true)
                    {

                        if (hit.transform.parent.parent.parent.parent.parent.GetComponent<EnemyDetails>().Is_Hurted != true)
                        {
                            hit.transform.parent.parent.parent.parent.parent.GetComponent<EnemyDetails>().Is_Hurted = true;
                        }

                        // With 100 health, two chest hits bring it to 0, and CheckDead runs after
                        // each hit.
                        hit.transform.parent.parent.parent.parent.parent.GetComponent<EnemyDetails>().Enemy_Health -= 50;
                        hit.transform.parent.parent.parent.parent.parent.GetComponent<EnemyDetails>().CheckDead();

                        // The enemy switches to AnimationTo 1 only when it is not already at 5, 3
                        // or 1 and is still alive after CheckDead, so repeated hits do not restart
                        // that state.
                        if (hit.transform.parent.parent.parent.parent.parent.GetComponent<Animator>().GetInteger("AnimationTo") != 5)
                        {
                            if (hit.transform.parent.parent.parent.parent.parent.GetComponent<Animator>().GetInteger("AnimationTo") != 3)
                            {
                                if (hit.transform.parent.parent.parent.parent.parent.GetComponent<Animator>().GetInteger("AnimationTo") != 1)
                                {
                                    if (hit.transform.parent.parent.parent.parent.parent.GetComponent<EnemyDetails>().Is_Dead != true)
                                    {
                                        hit.transform.parent.parent.parent.parent.parent.GetComponent<Animator>().SetInteger("AnimationTo", 1);
                                        TempObj = hit.transform.parent.parent.parent.parent.parent.gameObject;
                                        // EnemyController_New sits one level above the enemy root.
                                        hit.transform.parent.parent.parent.parent.parent.parent.GetComponent<EnemyController_New>().Check_CrouchPoint();
                                    }
                                }
                            }
                        }

                    }

                    //------------------------

                    if (hit.transform.tag == "Chest" && hit.transform.parent.gameObject.GetComponent<EnemyDetails>().Is_Dead != true)
                    {

                        if (hit.transform.parent.GetComponent<EnemyDetails>().Is_Hurted != true)
                        {
                            hit.transform.parent.GetComponent<EnemyDetails>().Is_Hurted = true;
                        }

                        hit.transform.parent.GetComponent<EnemyDetails>().Enemy_Health -= 50;
                        hit.transform.parent.GetComponent<EnemyDetails>().CheckDead();

                        if (hit.transform.parent.GetComponent<Animator>().GetInteger("AnimationTo") != 5)
                        {
                            if (hit.transform.parent.GetComponent<Animator>().GetInteger("AnimationTo") != 3)
                            {
                                if (hit.transform.parent.GetComponent<Animator>().GetInteger("AnimationTo") != 1)
                                {
                                    if (hit.transform.parent.GetComponent<EnemyDetails>().Is_Dead != true)
                                    {
                                        // Unlike Chest_B1, a plain chest hit on an enemy whose
                                        // Is_OnlyRun is set leaves its animation and crouch point
                                        // unchanged.
                                        if (hit.transform.parent.parent.GetComponent<EnemyController_New>().Is_OnlyRun != true)
                                        {

                                            hit.transform.parent.GetComponent<Animator>().SetInteger("AnimationTo", 1);
                                            TempObj = hit.transform.parent.gameObject;
                                            hit.transform.parent.parent.GetComponent<EnemyController_New>().Check_CrouchPoint();

                                        }
                                    }
                                }
                            }
                        }

                    }

                    //--------------------
                    //-----------
                    if (hit.transform.tag == "Legs" && hit.transform.parent.gameObject.GetComponent<EnemyDetails>().Is_Dead != true)
                    {

                        if (hit.transform.parent.GetComponent<EnemyDetails>().Is_Hurted != true)
                        {
                            hit.transform.parent.GetComponent<EnemyDetails>().Is_Hurted = true;
                        }

                        // Legs take 35, so 100 health goes to 65, then 30, then -5: three leg
                        // hits.
                        hit.transform.parent.GetComponent<EnemyDetails>().Enemy_Health -= 35;
                        hit.transform.parent.GetComponent<EnemyDetails>().CheckDead();

                        if (hit.transform.parent.GetComponent<Animator>().GetInteger("AnimationTo") != 3)
                        {
                            if (hit.transform.parent.GetComponent<Animator>().GetInteger("AnimationTo") != 5)
                            {
                                if (hit.transform.parent.GetComponent<Animator>().GetInteger("AnimationTo") != 1)
                                {
                                    if (hit.transform.parent.parent.GetComponent<EnemyController_New>().Is_OnlyRun != true)
                                    {
                                        if (hit.transform.parent.GetComponent<EnemyDetails>().Is_Dead != true)
                                        {
                                            hit.transform.parent.GetComponent<Animator>().SetInteger("AnimationTo", 1);
                                            hit.transform.parent.parent.GetComponent<EnemyController_New>().Check_CrouchPoint();
                                            // Leg hits call AlertEnemys a second time in the same
                                            // shot.
                                            Level_EnemyController.myScript.AlertEnemys();
                                            TempObj = hit.transform.parent.gameObject;
                                            print("This is Leg");
                                        }
                                    }
                                }
                            }
                        }

                    }

                    if (hit.transform.tag == "Legs_B1" && hit.transform.parent.parent.gameObject.GetComponent<EnemyDetails>().Is_Dead != true)
                    {

                        if (hit.transform.parent.parent.GetComponent<EnemyDetails>().Is_Hurted != true)
                        {
                            hit.transform.parent.parent.GetComponent<EnemyDetails>().Is_Hurted = true;
                        }

                        hit.transform.parent.parent.GetComponent<EnemyDetails>().Enemy_Health -= 35;
                        hit.transform.parent.parent.GetComponent<EnemyDetails>().CheckDead();

                        if (hit.transform.parent.parent.GetComponent<Animator>().GetInteger("AnimationTo") != 3)
                        {
                            if (hit.transform.parent.parent.GetComponent<Animator>().GetInteger("AnimationTo") != 5)
                            {
                                if (hit.transform.parent.parent.GetComponent<Animator>().GetInteger("AnimationTo") != 1)
                                {
                                    if (hit.transform.parent.parent.GetComponent<EnemyDetails>().Is_Dead != true)
                                    {
                                        hit.transform.parent.parent.GetComponent<Animator>().SetInteger("AnimationTo", 1);
                                        hit.transform.parent.parent.parent.GetComponent<EnemyController_New>().Check_CrouchPoint();
                                        Level_EnemyController.myScript.AlertEnemys();
                                        TempObj = hit.transform.parent.parent.gameObject;
                                        print("This is Leg");
                                    }
                                }
                            }
                        }

                    }


                    if (hit.transform.tag == "Oil_Barrel")
                    {
                        // Barrels and wood boxes react with their own component and alert enemies
                        // again, apart from the alert every hit already sends.
                        hit.transform.gameObject.GetComponent<OilBar_Ctrl>().Bomb_On();
                        Level_EnemyController.myScript.AlertEnemys();
                    }

                    if (hit.transform.tag == "WoodBoxes")
                    {
                        hit.transform.gameObject.GetComponent<WoodFire_Ctrl>().On_Fire();
                        Level_EnemyController.myScript.AlertEnemys();
                    }


                    if (hit.transform.tag == "Base" || hit.transform.tag == "Prop")
                    {
                        // Smoke appears at the hit point with the prefab's own rotation, not
                        // aligned to the surface.
                        Smoke_Effect_temp = Instantiate(Smoke_Effect, hit.point, Smoke_Effect.transform.rotation) as GameObject;
                    }

                }

            }
            else
            {
                // Reached only when the bullet count is below 1.
                NoBullets_PopUp();
            }
        }
    }

    void NoBullets_PopUp()
    {
        // Dims the screen to 0.45 over 0.2 s and sets the panel to alpha 0.5 at once, then tweens
        // the panel's x and y scale over 0.4 s with a bounce.
        iTween.FadeTo(BlackPng.gameObject, iTween.Hash("alpha", 0.45, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Panel_OutOfBullets.gameObject, iTween.Hash("alpha", 0.5, "time", 0, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(Panel_OutOfBullets.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.4, "delay", 0, "easetype", iTween.EaseType.easeOutBounce));

        // After 0.3 s the store button reaches 0.5, the alpha that ButtonEventDown needs before a
        // store tap works.
        iTween.FadeTo(Btn_Store.gameObject, iTween.Hash("alpha", 0.5, "time", 0, "delay", 0.3, "easetype", iTween.EaseType.linear));
        
        // Uses SoundManager.myScript directly, with no null check.
        SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();

    }


    //--------------------------------called Via invoke
    void AfterShoot()
    {
        // Reached only through the Invoke in ShootBullet, BulletReloadTime seconds after a shot
        // that hit.
        ReadyToShoot = true;
    }
    //-----------------------Target Sprite
    void FoundTarget()
    {
        // Called every frame while aimed at a live enemy, so the name and health shown refresh as
        // the enemy's health changes.
        TargetTex[0].gameObject.SetActive(false);
        TargetTex[1].gameObject.SetActive(true);

        if (TempObj2.GetComponent<EnemyDetails>().Arrow != null)
        {
            // The enemy's Arrow is shown if it has one; LostTarget does not hide it again.
            TempObj2.GetComponent<EnemyDetails>().Arrow.SetActive(true);
        }

        GameManager.myScript.Text_EnemyName.text = "" + TempObj2.GetComponent<EnemyDetails>().Enemy_Name;
        GameManager.myScript.EnemyLife = TempObj2.GetComponent<EnemyDetails>().Enemy_Health;
        GameManager.myScript.Check_EnemyLife_On();
    }

    void LostTarget()
    {
        // Restores the idle crosshair and turns off the enemy health display; TempObj2 keeps its
        // last value.
        TargetTex[0].gameObject.SetActive(true);
        TargetTex[1].gameObject.SetActive(false);

        GameManager.myScript.Check_EnemyLife_Off();
    }

}
