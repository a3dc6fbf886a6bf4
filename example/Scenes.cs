// The game's scenes, built in code by small helpers, with the objects that their components look up
// and the values an inspector would have given them. The engine stand-in calls these builders when a
// scene loads; the tests build their scenes with them too.
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		Engine.Scenes["Menu"] = Menu;
		Engine.Scenes["Loading_T1"] = Loading;
		// The four names share one builder; Theme checks Application.loadedLevelName to treat
		// IntroScene apart.
		foreach (string theme in new[] { "Theme1_1", "Theme2_1", "Theme3_1", "IntroScene" }) Engine.Scenes[theme] = Theme;
	}

	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		// The parent is set before the position, so x, y and z are taken relative to the parent
		// when there is one.
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static GameObject Hidden(string name, GameObject parent = null)
	{
		GameObject go = Obj(name, parent);
		go.SetActive(false);
		return go;
	}

	/// <summary>A picture centred at viewport (x, y), w by h of the screen.</summary>
	static GUITexture Picture(string name, float x, float y, float w, float h, float alpha = 0.5f, GameObject parent = null)
	{
		// The position holds the viewport centre and the scale the size; with the default alpha of
		// 0.5 Host.Show lists the picture, while alpha 0 keeps it out of that list.
		GameObject go = Obj(name, parent, x, y);
		go.transform.localScale = new Vector3(w, h, 1);
		GUITexture picture = go.AddComponent<GUITexture>();
		// Each texture is named after its object, so a swapped texture can be told apart by its
		// name.
		picture.texture = new Texture { name = name };
		picture.color = new Color(0.5f, 0.5f, 0.5f, alpha);
		return picture;
	}

	/// <summary>A popup panel 600 by 400 pixels at the centre, hidden: faded out and shrunk as the popups close them.</summary>
	static GUITexture Panel(string name)
	{
		// Alpha 0 keeps the panel out of Host.Show's list until something raises its colour.
		GUITexture panel = Picture(name, 0.5f, 0.5f, -0.472f, -0.3895f, 0);
		panel.pixelInset = new Rect(-300, -200, 600, 400);
		return panel;
	}

	/// <summary>A bar that grows from its left end, w by h pixels.</summary>
	static GUITexture Bar(string name, float x, float y, float w, float h)
	{
		// A scale of 0 leaves only the pixel inset for the size, and its left edge at 0 starts the
		// bar at its position and runs it w pixels to the right.
		GUITexture bar = Picture(name, x, y, 0, 0);
		bar.pixelInset = new Rect(0, 0, w, h);
		return bar;
	}

	static GUIText Label(string name, float x, float y, string text = "", GameObject parent = null)
	{
		GUIText label = Obj(name, parent, x, y).AddComponent<GUIText>();
		label.text = text;
		return label;
	}

	/// <summary>
	/// Each component gets a new root object of its own, named as given.
	/// </summary>
	static T Add<T>(string name) where T : Component, new() => Obj(name).AddComponent<T>();

	/// <summary>The SoundManager with a source for each of its sounds, unless one lives on from an earlier scene.</summary>
	static void Sounds()
	{
		// Returns while the static is already set, so only a scene that runs with no SoundManager
		// builds one.
		if (SoundManager.myScript != null) return;
		SoundManager sounds = Add<SoundManager>("SoundManager");
		// Every public GameObject field gets a child named after it with an AudioSource, which
		// callers such as EnemyDetails play through GetComponent<AudioSource>.
		foreach (FieldInfo field in typeof(SoundManager).GetFields())
		{
			if (field.FieldType != typeof(GameObject)) continue;
			GameObject source = Obj(field.Name, sounds.gameObject);
			source.AddComponent<AudioSource>();
			field.SetValue(sounds, source);
		}
	}

	/// <summary>The sound and music toggles on their buttons, kept in the "Sound" and "Music" prefs.</summary>
	static void Toggles(GUITexture soundButton, GUITexture musicButton)
	{
		// The menu and the pause page both call this with the same "Sound" and "Music" keys, so a
		// toggle in one is the one the other reads.
		Sound_RS sound = soundButton.gameObject.AddComponent<Sound_RS>();
		sound.Sound_Btn = soundButton;
		sound.Prefs_String = "Sound";
		sound.Sound_On_Texture = new Texture { name = "Sound_On" };
		sound.Sound_Off_Texture = new Texture { name = "Sound_Off" };
		Music_RS music = musicButton.gameObject.AddComponent<Music_RS>();
		music.Sound_Btn = musicButton;
		music.Prefs_String = "Music";
		music.Sound_On_Texture = new Texture { name = "Music_On" };
		music.Sound_Off_Texture = new Texture { name = "Music_Off" };
	}

	static void Menu()
	{
		// Sounds comes first, so the menu's components find a SoundManager whichever scene came
		// before.
		Sounds();
		Add<GSConfig>("GSConfig");
		Add<GameVar>("GameVar");
		Add<InAppPurchaseManager>("InAppPurchaseManager");

		Toggles(Picture("Btn_Sound", 0.05f, 0.92f, 0.06f, 0.1f), Picture("Btn_Music", 0.12f, 0.92f, 0.06f, 0.1f));

		Menu_TheMission menu = Add<Menu_TheMission>("Menu_TheMission");
		menu.Text_Cash = Label("Text_Cash", 0.6f, 0.95f);
		menu.Text_Gold = Label("Text_Gold", 0.75f, 0.95f);
		menu.Text_Bullets = Label("Text_Bullets", 0.9f, 0.95f);
		TextSizer sizer = Add<TextSizer>("TextSizer");
		// The sizer gets the same three labels that Menu_TheMission writes the totals into.
		sizer.Texts = new[] { menu.Text_Cash, menu.Text_Gold, menu.Text_Bullets };

		// The gold-pack page starts inactive with its picture as a child, so BullionPackFast_In
		// shows both at once.
		menu.Page_GoldPack = Hidden("Page_GoldPack");
		Picture("GoldPacks", 0.5f, 0.5f, 0.8f, 0.8f, 0.5f, menu.Page_GoldPack);
		menu.Page_Store = Hidden("Page_Store");
		// The store page is hidden too; Menu_TheMission.Start activates it when CameFrom is 5.
		menu.Page_Store.AddComponent<Camera>();
		StoreDrag store = Add<StoreDrag>("StoreDrag");
		store.Camera_Slide = menu.Page_Store;
		store.Is_LevelSel = true;
		// The lists and scrollers are children of the store page, so they show and hide with it.
		store.dragObj = Obj("Store_List", menu.Page_Store, 0, 0.5f);
		store.Scroller = Obj("Store_Scroller", menu.Page_Store, 0.98f, 0.1f);
		Swipe_Slider_Sniper snipers = Add<Swipe_Slider_Sniper>("Swipe_Slider_Sniper");
		// The sniper slider uses the store page as both its slide object and its camera.
		snipers.Camera_Slide = snipers.MyCamera = menu.Page_Store;
		snipers.SlideTexture = Picture("Sniper_Slide", 0.3f, 0.5f, 0.25f, 0.6f, 0.5f, menu.Page_Store);
		snipers.dragObj = Obj("Sniper_List", menu.Page_Store, 0, 0.5f);
		snipers.Scroller = Obj("Sniper_Scroller", menu.Page_Store, 0.45f, 0.3f);
		Swipe_Slider_Armour armours = Add<Swipe_Slider_Armour>("Swipe_Slider_Armour");
		armours.Camera_Slide = menu.Page_Store;
		armours.SlideTexture = Picture("Armour_Slide", 0.7f, 0.5f, 0.25f, 0.6f, 0.5f, menu.Page_Store);
		armours.dragObj = Obj("Armour_List", menu.Page_Store, 0, 0.2f);
		armours.Scroller = Obj("Armour_Scroller", menu.Page_Store, 0.85f, 0.2f);

		// The level list: the first three missions of each theme, in a column a theme.
		GameObject levels = Obj("Page_Levels");
		Swipe_Slider_SL1 list = Add<Swipe_Slider_SL1>("Swipe_Slider_SL1");
		list.Camera_Slide = levels;
		list.Is_LevelSel = true;
		list.dragObj = Obj("Level_List", levels);
		list.Scroller = Obj("Level_Scroller", levels, 0.98f, 0.3f);
		// Nine buttons: theme sets the column at x 0.2, 0.4 or 0.6, mission the row at y 0.7, 0.55
		// or 0.4; theme 2 mission 3 sits at (0.4, 0.4).
		for (int theme = 1; theme <= 3; theme++)
			for (int mission = 1; mission <= 3; mission++)
			{
				// Buttons are children of the drag list, so they move when the list is dragged.
				GUITexture button = Picture("Level_T" + theme + "_M" + mission, 0.2f * theme, 0.85f - 0.15f * mission, 0.12f, 0.1f, 0.5f, list.dragObj);
				LevelDetails details = button.gameObject.AddComponent<LevelDetails>();
				details.LevelObj = button.gameObject;
				details.ThemeNum = theme;
				// Mission number and name are both "1" to "3"; MyStars starts with three empty
				// slots.
				details.MissionNo = details.MissionName = "" + mission;
				details.MyStars = new GameObject[3];
				Label("Text_Mission", 0, 0.02f, "", button.gameObject);
				Label("Text_Number", 0, -0.03f, "", button.gameObject);
				// Three star pictures 0.03 apart below the button's centre, each tagged "Stars".
				for (int star = 0; star < 3; star++) Picture("Star" + (star + 1), -0.03f + 0.03f * star, -0.045f, 0.02f, 0.03f, 0.5f, button.gameObject).tag = "Stars";
			}

		Texture_Blink blink = Picture("Tap_Mission", 0.5f, 0.08f, 0.3f, 0.06f).gameObject.AddComponent<Texture_Blink>();
		blink.MyGUITexture = blink.GetComponent<GUITexture>();
		blink.MyTexture1 = new Texture { name = "Tap_Mission_1" };
		blink.MyTexture2 = new Texture { name = "Tap_Mission_2" };
		blink.Delay = 0.5f;

		// The gift panels and popups start hidden: their buttons at 0 alpha, the popups' own off screen.
		RewardNewBie reward = Add<RewardNewBie>("RewardNewBie");
		// Every public GUITexture field of RewardNewBie gets a picture named after it, all at
		// alpha 0.
		foreach (FieldInfo field in typeof(RewardNewBie).GetFields())
		{
			if (field.FieldType != typeof(GUITexture)) continue;
			string name = field.Name;
			bool onPanel = name.StartsWith("Btn_Collect") || name == "Btn_StoreNB";
			// Black_Png is checked first and covers the whole screen; any other name holding
			// "Panel" becomes a Panel.
			field.SetValue(reward, name == "Black_Png" ? Picture(name, 0.5f, 0.5f, 1, 1, 0)
				: name.Contains("Panel") ? Panel(name)
				: Picture(name, onPanel ? 0.5f : 100, onPanel ? 0.3f : 100, 0.14f, 0.1f, 0));
		}
	}

	static void Loading()
	{
		Loading_RS loading = Add<Loading_RS>("Loading_RS");
		// Position and scale 0 give the loading screen no size of its own.
		loading.LoadingScreen = Picture("LoadingScreen", 0, 0, 0, 0);
		loading.progressBar = Picture("ProgressBar", 0.5f, 0.15f, 0.5f, 0.02f);
		loading.Text_Per = Label("Text_Per", 0.5f, 0.2f);
		LoadingScreenManager pictures = Add<LoadingScreenManager>("LoadingScreenManager");
		pictures.GUIObj = Obj("Loading_Pictures");
		// Seven children, each with a SpriteRenderer, under the object LoadingScreenManager holds.
		for (int i = 0; i < 7; i++) Obj("Loading_Picture" + i, pictures.GUIObj).AddComponent<SpriteRenderer>();
		TypeWriter_Text writer = Add<TypeWriter_Text>("TypeWriter_Text");
		writer.MyText = Label("Text_Loading", 0.5f, 0.1f, "Loading");
		// The writer starts from "Loading" and is given "." as its string.
		writer.MyString = ".";
	}

	/// <summary>Enemies and bosses of each level, as many as the themes' counts at most.</summary>
	static readonly int[] Enemies = { 3, 4, 4, 4, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 10, 7, 4, 7, 5, 5 };
	/// <summary>
	/// Both tables have 20 entries, one per level at index level minus 1, and each boss entry is 0
	/// or 1. GameManager.Check_MC compares kills with these counts, and Level builds exactly
	/// Enemies[level] enemies, so the two must change together.
	/// </summary>
	static readonly int[] Bosses = { 0, 0, 1, 1, 0, 0, 1, 0, 1, 0, 0, 1, 0, 1, 0, 0, 1, 0, 1, 0 };

	static void Theme()
	{
		Sounds();
		GameObject camera = Obj("Main Camera");
		// The MainCamera tag lets Camera.main find this camera.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();

		LevelManager levels = Add<LevelManager>("LevelManager");
		levels.GameCamera = camera;
		levels.Text_Target = Label("Text_Target", 0.5f, 0.9f);
		levels.Text_TargetMoney = Label("Text_TargetMoney", 0.8f, 0.9f);
		levels.Text_BossName = Label("Text_BossName", 0.5f, 0.8f);
		levels.Theme_Obj = new[] { Hidden("Theme_Day"), Hidden("Theme_Night") };
		levels.Cam_Pos = new GameObject[20];
		// Spots are 100 apart in x at height 1.7; level i's first enemy stands at x 100 times i,
		// 50 ahead in z.
		for (int i = 0; i < 20; i++) levels.Cam_Pos[i] = Obj("Cam_Pos" + (i + 1), null, 100 * i, 1.7f);
		int shade = 0;
		foreach (FieldInfo field in typeof(LevelManager).GetFields())
		{
			if (field.FieldType == typeof(Material)) field.SetValue(levels, new Material { name = field.Name });
			// Each Color field takes the next grey in the order GetFields returns: the first gets
			// 0.1, the second 0.2, and so on.
			if (field.FieldType == typeof(Color)) field.SetValue(levels, new Color(0.1f * ++shade, 0.1f * shade, 0.1f * shade, 1));
		}
		levels.Levels_Objs = new GameObject[21];
		// Index 20 is the help level, so there are 21 level objects.
		for (int i = 0; i < 21; i++) levels.Levels_Objs[i] = Level(i);
		if (Application.loadedLevelName == "IntroScene")
		{
			// LevelManager fills these for the theme scenes only; here they are the inspector's.
			levels.Level_Money = new int[20];
			levels.Level_BossName = new string[20];
			// Every level here pays 100, and every boss name is a single space.
			for (int i = 0; i < 20; i++) { levels.Level_Money[i] = 100; levels.Level_BossName[i] = " "; }
			levels.Level_EnemyCounts = Enemies;
			levels.Level_EnemyBossCounts = Bosses;
		}

		TextureRotation arrows = Add<TextureRotation>("TextureRotation");
		arrows.texture = new Texture2D { name = "Arrow" };
		arrows.target = new GameObject[0];
		// No first targets and ten empty second targets.
		arrows.target2 = new GameObject[10];

		GUI_LifeBar enemyLife = Bar("GUI_LifeBar", 0.42f, 0.84f, 200, 16).gameObject.AddComponent<GUI_LifeBar>();
		enemyLife.mf_Percentage = 100;
		// The enemy bar starts disabled; GameManager.Check_EnemyLife_On turns it on with the name
		// label.
		enemyLife.GetComponent<GUITexture>().enabled = false;
		GUI_PlayerLifebar playerLife = Bar("GUI_PlayerLifebar", 0.02f, 0.04f, 300, 20).gameObject.AddComponent<GUI_PlayerLifebar>();
		playerLife.mf_Percentage = 100;
		// Both blood pictures cover the screen at alpha 0.
		playerLife.Blood_Effects = new[] { Picture("Blood1", 0.5f, 0.5f, 1, 1, 0), Picture("Blood2", 0.5f, 0.5f, 1, 1, 0) };

		GameManager game = Add<GameManager>("GameManager");
		game.Text_EnemyName = Label("Text_EnemyName", 0.5f, 0.88f);
		game.Text_EnemyName.enabled = false;
		game.Enemy_LifeBar = enemyLife;
		// The complete and failed pages start hidden; LevelUp and LF_In activate them.
		game.Page_LC = Hidden("Page_LC");
		Picture("Level_Complete", 0.5f, 0.5f, 0.6f, 0.6f, 0.5f, game.Page_LC);
		game.Page_LF = Hidden("Page_LF");
		Picture("Level_Failed", 0.5f, 0.5f, 0.6f, 0.6f, 0.5f, game.Page_LF);

		TimerScript timer = Label("Timer", 0.5f, 0.96f).gameObject.AddComponent<TimerScript>();
		timer.Panel_TimeVideo = Hidden("Panel_TimeVideo");
		Picture("Watch_Video_For_Time", 0.5f, 0.5f, 0.5f, 0.4f, 0.5f, timer.Panel_TimeVideo);

		Help_Manager help = Add<Help_Manager>("Help_Manager");
		// Help_Manager.Start shows or hides this page by the Help_Need pref.
		help.Help_Page = Picture("Help_Page", 0.5f, 0.5f, 0.8f, 0.8f);

		PlayAreaController playArea = Add<PlayAreaController>("PlayAreaController");
		// The play area gets the same labels as LevelManager, so one write shows through both.
		playArea.Text_Target = levels.Text_Target;
		playArea.Text_TargetText = levels.Text_TargetMoney;
		playArea.Text_BossName = levels.Text_BossName;
		playArea.Btn_Pause = Picture("Btn_Pause", 0.95f, 0.92f, 0.06f, 0.1f);
		playArea.Pause_Page = Hidden("Pause_Page");
		// PausePage sits on the hidden page it holds, so in Unity it wakes only when the page is
		// first shown.
		PausePage pause = playArea.Pause_Page.AddComponent<PausePage>();
		pause.Pause_Page = playArea.Pause_Page;
		pause.Btn_Resume = Picture("Btn_Resume", 0.5f, 0.6f, 0.2f, 0.1f, 0.5f, pause.Pause_Page);
		pause.Btn_Retry = Picture("Btn_Retry", 0.5f, 0.48f, 0.2f, 0.1f, 0.5f, pause.Pause_Page);
		pause.Btn_Home = Picture("Btn_Home", 0.5f, 0.36f, 0.2f, 0.1f, 0.5f, pause.Pause_Page);
		pause.Btn_Mg = Picture("Btn_MoreGames", 0.5f, 0.24f, 0.2f, 0.1f, 0.5f, pause.Pause_Page);
		pause.Btn_Sound = Picture("Btn_PauseSound", 0.4f, 0.12f, 0.06f, 0.1f, 0.5f, pause.Pause_Page);
		pause.Btn_Music = Picture("Btn_PauseMusic", 0.6f, 0.12f, 0.06f, 0.1f, 0.5f, pause.Pause_Page);
		Toggles(pause.Btn_Sound, pause.Btn_Music);
		pause.Text_Target = Label("Pause_Target", 0.5f, 0.85f, "", pause.Pause_Page);
		pause.Text_TargetText = Label("Pause_TargetMoney", 0.8f, 0.85f, "", pause.Pause_Page);
		pause.Text_BossName = Label("Pause_BossName", 0.5f, 0.75f, "", pause.Pause_Page);

		// The zoom slider is its own knob: ZoomSlider_Script takes the press, ZoomScript follows the finger.
		GUITexture slider = Picture("ZoomSlider", 0.93f, 0.3f, 0, 0);
		// The inset gives the slider a 60 by 80 pixel area centred on its position.
		slider.pixelInset = new Rect(-30, -40, 60, 80);
		slider.gameObject.AddComponent<ZoomSlider_Script>();
		ZoomScript zoom = Add<ZoomScript>("ZoomScript");
		zoom.SliderObj = slider.gameObject;
		zoom.Height_Min = 0.3f;
		zoom.Height_Max = 0.8f;

		GameObject headShot = Hidden("HeadShot");
		Headshot_Script banner = headShot.AddComponent<Headshot_Script>();
		banner.Head = Picture("HeadShot_Head", 0.5f, 0.7f, 0.08f, 0.12f, 0, headShot);
		banner.HeadShot_Letters = new GUITexture[8];
		// Eight letters in a row from x 0.35 to 0.63, all at alpha 0 under the hidden HeadShot.
		for (int i = 0; i < 8; i++) banner.HeadShot_Letters[i] = Picture("HeadShot_Letter" + (i + 1), 0.35f + 0.04f * i, 0.6f, 0.04f, 0.07f, 0, headShot);

		// CameraController reads the Camera added to this object earlier.
		BulletScript bullets = camera.AddComponent<BulletScript>();
		camera.AddComponent<CameraController>();
		bullets.BulletReloadTime = 1;
		// Both crosshairs sit at the screen's centre.
		bullets.TargetTex = new[] { Picture("Crosshair", 0.5f, 0.5f, 0.05f, 0.09f), Picture("Crosshair_OnTarget", 0.5f, 0.5f, 0.05f, 0.09f) };
		bullets.Btn_Shoot = Picture("Btn_Shoot", 0.9f, 0.15f, 0.1f, 0.16f);
		bullets.HeadShot_Obj = headShot;
		bullets.BlackPng = Picture("BlackPng", 0.5f, 0.5f, 1, 1, 0);
		bullets.Panel_OutOfBullets = Panel("Panel_OutOfBullets");
		bullets.Btn_Store = Picture("Btn_Store", 0.5f, 0.35f, 0.14f, 0.1f, 0);
		// The smoke starts at y -500, far below the level.
		bullets.Smoke_Effect = Obj("Smoke", null, 0, -500);

		Label("Text_Up", 0.5f, 0.6f).gameObject.AddComponent<Text_Up>();
		Label("Text_Up2", 0.5f, 0.55f).gameObject.AddComponent<Text_Up2>();

		GameObject barrel = Shootable("Oil_Barrel", -8, 0.5f);
		barrel.AddComponent<Renderer>();
		OilBar_Ctrl oil = barrel.AddComponent<OilBar_Ctrl>();
		oil.Bomb = Hidden("Bomb", barrel);
		oil.Barrel_Dest = Hidden("Barrel_Dest", barrel);
		// The same empty array goes to all three fields.
		oil.Bombs = oil.Barrels = oil.Barrels_Dest = new GameObject[0];
		Shootable("WoodBoxes", -14, 0.5f).AddComponent<WoodFire_Ctrl>().Fire = Hidden("Fire");
		// The base's centre is 1000 below with radius 1000, so its top reaches y 0 at depth 50.
		Shootable("Base", 0, 1000, null, -1000);

		GearNewScript gear = Add<GearNewScript>("GearNewScript");
		gear.guitextureObj = Picture("Gear", 0.06f, 0.65f, 0.04f, 0.08f).gameObject;
	}

	/// <summary>Something a shot can hit, tagged and named alike, at x on the first level's line of fire.</summary>
	static GameObject Shootable(string tag, float x, float radius, GameObject parent = null, float y = 1.7f)
	{
		// Without a parent a shootable stands 50 ahead; under a parent z is 0, so enemy parts keep
		// their root's depth.
		GameObject go = Obj(tag, parent, x, y, parent == null ? 50 : 0);
		go.tag = tag;
		go.AddComponent<SphereCollider>().radius = radius;
		return go;
	}

	/// <summary>
	/// A level's enemies in a row 50 ahead of its camera spot, the first one in the line of fire; the
	/// last ones are its bosses, hidden until Level_EnemyController.On_Boss. Index 20, the help level,
	/// stands where level 1 does. Levels 5 and 15's enemies run along waypoints.
	/// </summary>
	static GameObject Level(int index)
	{
		// Index 20 maps to level 0, so the help level stands on level 1's spots.
		int level = index % 20;
		GameObject go = Hidden("Level" + (index + 1));
		Level_EnemyController enemies = go.AddComponent<Level_EnemyController>();
		// The help level has three enemies and no boss; the others take both counts from the
		// tables.
		int count = index == 20 ? 3 : Enemies[level], bosses = index == 20 ? 0 : Bosses[level];
		enemies.This_LevelEnemys = new GameObject[count];
		enemies.Boss = new GameObject[bosses];
		for (int j = 0; j < count; j++)
		{
			// Bosses take the last slots: with count 4 and bosses 1, only j 3 is a boss.
			bool boss = j >= count - bosses;
			// Level 2's second enemy, j 1, stands at x 206.
			float x = 100 * level + 6 * j;
			GameObject root = Obj(boss ? "Boss" : "Enemy" + (j + 1), go, x, 0, 50);
			EnemyController_New controller = root.AddComponent<EnemyController_New>();
			// The crouch point sits under the level object, 1.5 to the enemy's right.
			controller.CrouchPoint = Obj("CrouchPoint", go, x + 1.5f, 0, 50).transform;
			controller.GunObject = Obj("Gun", root, 0.3f, 1.3f);
			controller.GunObject.AddComponent<SimpleShootingScript>();
			GameObject bodyObj = Obj("Body", root);
			bodyObj.AddComponent<Animator>();
			// EnemyDetails sits beside the Animator that CheckDead uses, and its parent is the
			// root whose EnemyController_New Down reads.
			EnemyDetails body = controller.Body = bodyObj.AddComponent<EnemyDetails>();
			body.Enemy_Name = boss ? "Boss" : "Enemy " + (j + 1);
			body.Arrow = Hidden("Arrow", bodyObj);
			body.Blood_HeadShot = Hidden("Blood_HeadShot", bodyObj);
			// BulletScript walks up from each part: a head 7 levels, a boss's chest 5 and legs 2, others' 1.
			GameObject[] bones = { bodyObj, null, null, null, null, null, null };
			for (int k = 1; k < 7; k++) bones[k] = Obj("Bone" + k, bones[k - 1]);
			// Every bone sits at local zero, so each part's height is measured from the body: head
			// 1.7, chest 1.2, legs 0.5.
			Shootable(boss ? "Head_B1" : "Head", 0, 0.15f, bones[6], 1.7f);
			Shootable(boss ? "Chest_B1" : "Chest", 0, 0.3f, boss ? bones[4] : bodyObj, 1.2f);
			Shootable(boss ? "Legs_B1" : "Legs", 0, 0.3f, boss ? bones[1] : bodyObj, 0.5f);
			// The list holds bodies, not roots; GameManager.Count_Kills reads EnemyDetails from
			// these entries.
			enemies.This_LevelEnemys[j] = bodyObj;
			if (boss)
			{
				// j minus count plus bosses numbers the last slots from 0: count 5, bosses 1 and j
				// 4 give 0.
				enemies.Boss[j - count + bosses] = root;
				// The inactive root keeps the boss and its parts out of the scene until it is
				// shown.
				root.SetActive(false);
			}
			// Indices 4 and 14 are levels 5 and 15. Is_OnlyRun makes Check_CrouchPoint return
			// early, so these enemies never run to a crouch point.
			if (level == 4 || level == 14)
			{
				controller.Is_OnlyRun = true;
				WayPointsScript_R run = root.AddComponent<WayPointsScript_R>();
				// Two waypoints 10 to the right, at depths 50 and 70.
				run.waypoints = new[] { Obj("WayPoint1", go, x + 10, 0, 50).transform, Obj("WayPoint2", go, x + 10, 0, 70).transform };
			}
		}
		return go;
	}
}
