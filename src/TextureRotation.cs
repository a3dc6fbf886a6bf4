/*
 * Draws a direction indicator in the immediate-mode GUI for each enemy in target2 that is
 * currently shooting. Load_EnemysToFind fills target2 from LevelManager's level objects. On each
 * GUI pass, OnGUI computes the screen angle toward each such enemy and draws the texture rotated
 * by that angle about the screen centre. Nothing is drawn while the level has failed by time or
 * health or while the pause page is open.
 */
using UnityEngine;
public class TextureRotation : MonoBehaviour
{
    public static TextureRotation myScript;
	public Texture2D texture;
    public float angle;
	public Vector2 size = new Vector2(128, 128);
	private Vector2 pos = new Vector2 (0, 0);
	private Rect rect;
	private Vector2 pivot;
	public GameObject[] target;
	public GameObject[] target2;
	// Use this for initialization
	void Start()
    {
        myScript = this;
	}
	
	
	
	public void Load_EnemysToFind()
	{
		// Outside "IntroScene", the Help_Need preference picks the source: "false" uses the
		// selected level's object, and any other value uses Levels_Objs[20].
		if (Application.loadedLevelName != "IntroScene")
		{
			if(PlayerPrefs.GetString(MyGameEnums.Help_Need)=="false")
			{
				// SelectedLevel is treated as 1-based, so level 1 reads Levels_Objs[0]. target2
				// needs at least as many slots as the level has enemies, and slots past that count
				// keep their earlier contents.
				for(int i=0 ; i<LevelManager.myScript.Levels_Objs[LevelManager.myScript.SelectedLevel-1].GetComponent<Level_EnemyController>().This_LevelEnemys.Length ; i++)
				{
						target2[i] = LevelManager.myScript.Levels_Objs[LevelManager.myScript.SelectedLevel-1].GetComponent<Level_EnemyController>().This_LevelEnemys[i];
						print ("Loading Enemy : "+i);
				}
			}else
			{
				for(int i=0 ; i<LevelManager.myScript.Levels_Objs[20].GetComponent<Level_EnemyController>().This_LevelEnemys.Length ; i++)
				{
						target2[i] = LevelManager.myScript.Levels_Objs[20].GetComponent<Level_EnemyController>().This_LevelEnemys[i];
						print ("Loading Enemy : "+i);
				}
			}
		}
		UpdateSettings();
	}
	
	
	private void UpdateSettings()
	{
	}
	
	void OnGUI()
	{
		ShowTargetTextureUsingList();
	}
	
	void ShowTargetTextureUsingList()
	{
		foreach(GameObject enemy in target2)
		{
			
			// Each listed enemy needs a parent with EnemyController_New whose GunObject holds a
			// SimpleShootingScript, because these are dereferenced without checks.
			if(enemy != null && enemy.transform.parent.GetComponent<EnemyController_New>().GunObject.GetComponent<SimpleShootingScript>().Is_Shooting  && !TimerScript.myScript.Is_LevelFailByTime && !EnemyController_New.Is_LevelFailByHealth  && !PlayAreaController.myScript.Pause_Page.activeInHierarchy)
			{
				
				pos = new Vector2(Screen.width / 2, Screen.height / 2);
			// The rect is centred on the screen and the pivot is its centre; with the default
			// 128x128 size on an 800x600 screen, the rect starts at (336, 236) and the pivot is
			// (400, 300).
			rect = new Rect(pos.x - size.x * 0.5f, pos.y  - size.y * 0.5f, size.x, size.y);
			pivot = new Vector2(rect.xMin + rect.width * 0.5f, rect.yMin + rect.height * 0.5f);
		
			Vector3 PointPos=Camera.main.WorldToScreenPoint(enemy.transform.position);
			Vector3 screenCenter = new Vector3(Screen.width / 2, Screen.height / 2, 0); 
    
			// The y term flips the screen point to the GUI's top-down axis before measuring from
			// the centre. Worked example on 800x600: a point at (500, 300) gives atan2(100, 0) =
			// 90 degrees, plus 90 gives 180.
			float calcAngle = Mathf.Atan2(PointPos.x - screenCenter.x, Screen.height-PointPos.y - screenCenter.y) * Mathf.Rad2Deg + 90.0f;
			

			if( calcAngle<0){     calcAngle+=360;  }
    
		// WorldToScreenPoint gives a negative z for points behind the camera, so the arrow uses
		// calcAngle-90 instead of calcAngle+90, turning it half a turn; in the example above, a
		// point in front gets an angle of -270.
		if( PointPos.z<0)
		{
        	angle=-(calcAngle-90);
			
			pos.x = Screen.width/2 - Mathf.Cos((calcAngle+180) * Mathf.Deg2Rad) * 100;
			pos.y = Screen.height/2 + Mathf.Sin((calcAngle+180)* Mathf.Deg2Rad) * 100;
			
			
		}
		else
		{
			angle=-(calcAngle+90);
			
			pos.x = Screen.width/2 - Mathf.Cos((calcAngle) * Mathf.Deg2Rad) * 100;
			pos.y = Screen.height/2 + Mathf.Sin((calcAngle)* Mathf.Deg2Rad) * 100;
		
		}
		
		if (Application.isEditor)
		{
			UpdateSettings();
		}
		
		// The GUI matrix is saved and restored around the rotated draw so that later OnGUI drawing
		// is not rotated too.
		Matrix4x4 matrixBackup = GUI.matrix;
		GUIUtility.RotateAroundPivot(angle, pivot);
		GUI.DrawTexture(rect, texture);
        GUI.matrix = matrixBackup;
			}
		}
	}
	
		void ShowTargetTexturesUsingArray()
	{
		for(int i=0; i<target.Length; i++)
			{
			if( target[i]!= null)
			{
    		// A positive dot product between the camera's forward and the vector from target to
    		// camera means the target lies behind the camera, so this version draws only those
    		// targets.
    		if (Vector3.Dot(Camera.main.transform.forward, Camera.main.transform.position - target[i].transform.position) > 0)
        		{
					
					
				pos = new Vector2(Screen.width / 2, Screen.height / 2);
			rect = new Rect(pos.x - size.x * 0.5f, pos.y  - size.y * 0.5f, size.x, size.y);
			pivot = new Vector2(rect.xMin + rect.width * 0.5f, rect.yMin + rect.height * 0.5f);
		
			Vector3 PointPos=Camera.main.WorldToScreenPoint(target[i].transform.position);
			Vector3 screenCenter = new Vector3(Screen.width / 2, Screen.height / 2, 0); 
    
			float calcAngle = Mathf.Atan2(PointPos.x - screenCenter.x, Screen.height-PointPos.y - screenCenter.y) * Mathf.Rad2Deg + 90.0f;
			

			if( calcAngle<0){     calcAngle+=360;  }
    
		if( PointPos.z<0)
		{
        	angle=-(calcAngle-90);
			
			pos.x = Screen.width/2 - Mathf.Cos((calcAngle+180) * Mathf.Deg2Rad) * 100;
			pos.y = Screen.height/2 + Mathf.Sin((calcAngle+180)* Mathf.Deg2Rad) * 100;
			
			
		}
		else
		{
			angle=-(calcAngle+90);
			
			pos.x = Screen.width/2 - Mathf.Cos((calcAngle) * Mathf.Deg2Rad) * 100;
			pos.y = Screen.height/2 + Mathf.Sin((calcAngle)* Mathf.Deg2Rad) * 100;
		
		}
		
		if (Application.isEditor)
		{
			UpdateSettings();
		}
		
		Matrix4x4 matrixBackup = GUI.matrix;
		GUIUtility.RotateAroundPivot(angle, pivot);
		GUI.DrawTexture(rect, texture);
        GUI.matrix = matrixBackup;
			}
		}
			
		}
	}
	
	void Update()
    {
		
    }
	
}
