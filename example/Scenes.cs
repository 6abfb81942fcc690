// The scenes that the engine would load, built as the game's scenes hold them: objects, boxes,
// tags, panels (the parents of their buttons), prefabs and the scripts of src/ with their fields
// wired. Art and sound are blank placeholders with a name.
// The camera looks along +z from (0, 15, -10) and sees x from -33 to 33 and y from -5 to 35;
// zombies walk up from y -1 to the line at y 30, and buttons stand at z -5 outside their path.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Runtime.Load clears the scene and then calls the builder stored under the given name, so
	/// each load builds fresh objects. These names must match the ones the scripts pass to
	/// Application.LoadLevel, or Load prints "no scene".
	/// </summary>
	public static void Register()
	{
		Runtime.Register("Splash", Splash);
		Runtime.Register("PauseQuitMenu", Menu);
		Runtime.Register("ShopMenu", Shop);
		Runtime.Register("Level 1", Level);
		Runtime.Register("EndlessMode", Endless);
	}

	static void Splash()
	{
		GameObject cam = MainCamera();
		ProfileScript profile = cam.AddComponent<ProfileScript>();
		profile.licence = Obj("Licence").AddComponent<GUITexture>();
		profile.Splash = Obj("Splash").AddComponent<GUITexture>();
		// The splash texture starts disabled while its object stays active, so the SplashScript
		// added beside it still runs; Scripts() checks only the script's own enabled flag and the
		// object's activity.
		profile.Splash.enabled = false;
		profile.Splash.gameObject.AddComponent<SplashScript>().splash = profile.Splash;
		// Loading is made inactive. Its "Loading..." child therefore drops out of Show's list
		// until a script activates the parent, because activeInHierarchy looks up the parent
		// chain.
		profile.Loading = Obj("Loading", null, false);
		Text("Loading", profile.Loading, "Loading...");
		profile.buttonClick = Clip("click");
		Button("profile", null, 25, 0);
	}

	static void Menu()
	{
		_Menus menus = MainCamera().AddComponent<_Menus>();
		menus.buttonClick = Clip("click");
		GameObject main = Panel("Main menu", true);
		// Both fields hold the same panel object.
		menus.MainMenu = menus.menuObject = main;
		// Four buttons stand in a column at x -20, from y 28 down to 16 in steps of 4.
		menus.BatnActive = new GameObject[] { Button("newGStart", main, -20, 28), Button("continue", main, -20, 24), Button("shopBtn", main, -20, 20), Button("MoreGame", main, -20, 16) };
		menus.SoundOnOff = new GameObject[] { Button("SoundOn", main, 20, 28), Button("SoundOff", main, 20, 28) };
		// The two sound buttons share one spot. Colliders skips inactive objects, so at start only
		// SoundOn can be hit there.
		menus.SoundOnOff[1].SetActive(false);
		Button("Facebook", main, 20, 24);
		Button("Twitter", main, 20, 20);

		menus.levelSelection = Panel("Select a level", false);
		menus.levelSelection.AddComponent<_LevelSelection>().MainMenu = main;
		// Forty buttons sit in 8 columns and 5 rows, with x = -28 + 8·(i % 8) and y = 30 − 5·(i /
		// 8). For i = 9 that gives x -20, y 25, and the name "10", which _LevelSelection parses as
		// the level number and Program.Tap can also match.
		for (int i = 0; i < 40; i++) Button("LevelBtn", menus.levelSelection, -28 + 8 * (i % 8), 30 - 5 * (i / 8)).name = "" + (i + 1);
		Button("backBtn", menus.levelSelection, 0, 0);

		// This adds a second "continue" button. While both are active, Program.Tap takes the main
		// menu's one, because it was made first in the scene.
		menus.BabyAlertObject = Panel("Do not tap the baby!", false);
		menus.BabyAlertObject.AddComponent<BabyAlertMsg>();
		Button("continue", menus.BabyAlertObject, 0, 10);

		menus.CB = Obj("Chartboost").AddComponent<ChartboostExample>();
		Obj("RMob").AddComponent<RMob>();
		GameObject clicks = Obj("Click sound");
		clicks.AddComponent<AudioSource>();
		clicks.AddComponent<AudioPlay>().audioSound = Clip("click");
	}

	static void Shop()
	{
		ShopMenu shop = MainCamera().AddComponent<ShopMenu>();
		shop.buttonClick = Clip("click");
		// Alltext parents the three counts, so turning it off drops all of them from Show at once.
		shop.Alltext = Obj("Alltext");
		shop.coins = Text("Coins", shop.Alltext, "");
		shop.BombText = Text("Bombs", shop.Alltext, "");
		shop.LaserText = Text("Lasers", shop.Alltext, "");
		Button("BackBtn", null, -25, 30);
		Button("BombWeapon", null, -15, 20);
		Button("LaserWeapon", null, 15, 20);
		shop.MsgBox = Obj("MsgBox", null, false);
		// Alert sits inside MsgBox and both start inactive, so the message shows only when both
		// are turned on.
		shop.Alert = Obj("Alert", shop.MsgBox, false);
		// A single space, which Show trims to empty and leaves out.
		shop.MsgAlert1 = Text("Message", shop.Alert, " ");
		shop.yesBtn = Button("YesBtn", shop.MsgBox, -5, 5);
		shop.NoBtn = Button("NoBtn", shop.MsgBox, 5, 5);
		shop.OkBtn = Button("Ok", shop.MsgBox, 0, 0);
		// Button makes these three active, so they are switched off on their own here. Turning
		// MsgBox on alone still leaves them untappable.
		shop.yesBtn.SetActive(false);
		shop.NoBtn.SetActive(false);
		shop.OkBtn.SetActive(false);
	}

	static void Level()
	{
		Stage s = new Stage();
		_ZombieManager zm = s.cam.AddComponent<_ZombieManager>();
		zm.Zombies = s.zombies;
		zm.ZombiesMat = s.mats;
		// The plain zombie is the same prefab as Zombies[0].
		zm.normalZombiePrefab = s.zombies[0];
		zm.startPoint = s.start;
		zm.endPoint = s.end;
		zm.AllInGameText = s.texts;
		zm.ManuUi = s.ui;
		zm.Pause = s.pauseBtn;
		zm.playerLife = s.hearts;
		zm.particalPrefab = s.particle;
		zm.BombPrefeb = s.bomb;
		zm.inGameMenu = s.pause;
		zm.BackGround = Obj("BackGround");
		zm.BackGround.AddComponent<Renderer>().material = new Material { name = "background" };
		// Textures names these background1 to background5.
		zm.BGTexture = Textures("background", 5);
		// Every HUD text is a child of AllInGameText, so turning that object off hides them all.
		zm.LevelNo = Text("Level", s.texts, "");
		zm.TargetZombieText = Text("Target", s.texts, "");
		zm.TimeText = Text("Time", s.texts, "");
		zm.coins = Text("Coins", s.texts, "");
		zm.BombCountNumber = Text("Bombs", s.texts, "");
		zm.LaserCountNumber = Text("Lasers", s.texts, "");
		// Index 0 is the tappable weapon button and index 1 an inactive plain object. The bomb
		// pair below sits 5 units higher.
		zm.LaserBtnIcon = new GameObject[] { Button("LaserWeapon", s.ui, 28, 0), Obj("No laser", s.ui, false) };
		zm.BombBtnIcon = new GameObject[] { Button("BombWeapon", s.ui, 28, 5), Obj("No bomb", s.ui, false) };
		Button("HorrerScreen", s.ui, -28, 0);
		GameObject[] off = new GameObject[3];
		// Three inactive "Lost heart" objects are kept in off and later handed to _ZombieCollision
		// as HealthOff. Their "(lost)" text shows only once a script turns one on.
		for (int i = 0; i < 3; i++) Text("Lost heart", off[i] = Obj("Lost heart", s.ui, false), "(lost)");

		zm.LaserPrefeb = Weapon("Laser");
		zm.LaserPrefeb.AddComponent<DestroyObjects>();
		// The baby shares the walker build but is tagged NonZombie on layer 0, not the layer 8
		// that Stage gives each zombie.
		zm.NonZombiePrefeb = Walker("Baby", "NonZombie", 0);
		// Prefab takes each of these out of the scene, so they never tick or collide; only their
		// Instantiate copies do.
		zm.SpliterParticale = Prefab("Splatter");
		zm.destroyPrefebObj = Prefab("Blink");
		zm.ElectriclightPrefeb = Prefab("Electric light");
		zm.zParticalPrefab = Prefab("Zombie particle");
		zm.BlinkedImagePrefeb = Prefab("Blinked image");
		zm.ZombieParticalePrefeb = Prefab("Zombie particles");
		zm.ScarySkeltonPrefeb = Prefab("Scary skeleton");
		// Instantiate clones every component, so each copy of these two carries its own
		// AudioSource.
		zm.ScarySkeltonPrefeb.AddComponent<AudioSource>();
		zm.LevelUpAnim = Prefab("Level up");
		zm.LevelUpAnim.AddComponent<AudioSource>();
		zm.audioSound = Clip("zombie die");
		zm.pauseclick = Clip("click");
		zm.ElectricShokSound = Clip("electric shock");
		zm.BombBlastSound = Clip("bomb blast");
		zm.ScarySound = Clip("scary");
		zm.LevelUpSound = Clip("level up");
		zm.BabyDieSound = Clip("baby die");

		zm.ScoAndCoin = Obj("ScoAndCoin");
		zm.BabyDieImageObject = Obj("Baby die image", null, false);
		Text("Baby died", zm.BabyDieImageObject, "You tapped the baby!");
		// The level builds its own baby alert, apart from the menu scene's.
		zm.BabyAlertObject = Panel("Do not tap the baby!", false);
		Button("OkPlayBtn", zm.BabyAlertObject, 18, 20);
		zm.MsgofTimeUp = Panel("Time up", false);
		zm.MsgofTimeUp.AddComponent<TimeUpMsg>().buttonClick = Clip("click");
		// Panel buttons stand at x 18, from y 25 down in steps of 5. MainMenuP recurs on several
		// panels, so Program.Tap hits the first active one, and inactive panels keep theirs out of
		// Colliders.
		Button("ResumeP", zm.MsgofTimeUp, 18, 25);
		Button("MainMenuP", zm.MsgofTimeUp, 18, 20);
		zm.levelComplete = Panel("Level complete", false);
		zm.levelComplete.AddComponent<_LevelCompleteHandle>().buttonClick = Clip("click");
		Button("NextClick", zm.levelComplete, 18, 25);
		Button("MainMenuP", zm.levelComplete, 18, 20);
		zm.AlllevelComplete = Panel("All levels complete", false);
		Button("OkContinue", zm.AlllevelComplete, 18, 25);
		Button("MainMenuP", zm.AlllevelComplete, 18, 20);

		zm.GameOver = Panel("Game over", false);
		_GameOverHandle over = zm.GameOver.AddComponent<_GameOverHandle>();
		// The handler's panel is the very object it sits on.
		over.gameOverObject = zm.GameOver;
		over.buttonClick = Clip("click");
		over.AllText = s.texts;
		over.PlayerLife = s.hearts;
		over.BombPrefeb = s.bomb;
		over.adm = s.ads;
		Button("GameOverResume", zm.GameOver, 18, 25);
		Button("GameOverRestart", zm.GameOver, 18, 20);
		Button("MainMenuP", zm.GameOver, 18, 15);
		Button("ShopP", zm.GameOver, 18, 10);

		// The collision script goes on the line, whose trigger box is what the zombies' boxes
		// enter.
		_ZombieCollision line = s.line.AddComponent<_ZombieCollision>();
		over.Zc = line;
		line.gameOver = zm.GameOver;
		line.MenuUI = s.ui;
		line.ScoAndCoin = zm.ScoAndCoin;
		line.AllInGameText = s.texts;
		line.HealthOn = s.hearts;
		line.HealthOff = off;
		line.BabyDieImageObject = zm.BabyDieImageObject;
	}

	static void Endless()
	{
		Stage s = new Stage();
		// The endless scene reuses Stage but gets none of the level's laser, messages or extra
		// prefabs.
		EndlessMode em = s.cam.AddComponent<EndlessMode>();
		em.Zombies = s.zombies;
		em.ZombiesMat = s.mats;
		em.startPoint = s.start;
		em.endPoint = s.end;
		em.particalPrefab = s.particle;
		em.inGameMenu = s.pause;
		em.AllInGameText = s.texts;
		em.TotalKill = Text("Total kill", s.texts, "");
		em.CoinText = Text("Coins", s.texts, "");
		em.pauseclick = Clip("click");

		GameObject panel = Panel("Endless game over", false);
		EndLessGameOVer over = panel.AddComponent<EndLessGameOVer>();
		over.TotalKill = Text("Kills", panel, "");
		over.TotalEstimatedTime = Text("Time", panel, "");
		over.AllText = s.texts;
		over.PlayerOnLife = s.hearts;
		over.BombPrefeb = s.bomb;
		over.adm = s.ads;
		Button("EndlessResume", panel, 18, 25);
		Button("MainMenuP", panel, 18, 20);
		Button("Facebook", panel, 18, 15);

		// Its endMod is not set here. Its Start looks up the object named "Main Camera", which is
		// the name MainCamera gives the Stage camera.
		EndlessZombieColi line = s.line.AddComponent<EndlessZombieColi>();
		over.EndCol = line;
		line.gameOver = panel;
		line.AllInGameText = s.texts;
		line.PlayerOnLife = s.hearts;
	}

	// What a level and the endless mode share: camera, zombies, texts, buttons, hearts, pause
	// panel, bomb and the line that the zombies walk to.
	class Stage
	{
		/// <summary>
		/// C# runs these initializers in the order written, before the constructor body, so the
		/// camera is the first object in the scene. pauseBtn stays null until the constructor sets
		/// it.
		/// </summary>
		public GameObject cam = MainCamera(), texts = Obj("AllInGameText"), ui = Obj("MenuUi"), particle = Prefab("Particle"), line = Obj("Line"), pause = Panel("Paused", false), bomb = Weapon("Bomb"), pauseBtn;
		public GameObject[] zombies = new GameObject[6], hearts = new GameObject[3];
		public Material[] mats = new Material[6];
		public Transform start = Obj("Start point").transform, end = Obj("End point").transform;
		public AdBuddizExample ads = Obj("AdBuddiz").AddComponent<AdBuddizExample>();

		public Stage()
		{
			ZombieAnim anim = cam.AddComponent<ZombieAnim>();
			for (int i = 0; i < 6; i++)
			{
				// Tags Zombie1 to Zombie6 go on layer 8. EndlessZombieColi matches those tags, and
				// EndlessMode's tap kills only objects on layer 8.
				zombies[i] = Walker("Zombie" + (i + 1), "Zombie" + (i + 1), 8);
				zombies[i].AddComponent<_ZombieController>();
				// Each prefab's renderer and mats share one Material object per zombie type.
				mats[i] = zombies[i].renderer.material = new Material { name = "zombie" + (i + 1) };
			}
			anim.Zombie1 = zombies[0]; anim.Zombie2 = zombies[1]; anim.Zombie3 = zombies[2];
			anim.Zombie4 = zombies[3]; anim.Zombie5 = zombies[4]; anim.Zombie6 = zombies[5];
			anim.Zombie1Tex = Textures("zombie1", 3); anim.Zombie2Tex = Textures("zombie2", 3); anim.Zombie3Tex = Textures("zombie3", 3);
			anim.Zombie4Tex = Textures("zombie4", 3); anim.Zombie5Tex = Textures("zombie5", 3); anim.Zombie6Tex = Textures("zombie6", 3);
			anim.ZombieMat = mats;
			start.position = new Vector3(0, -1, 0);
			// EndlessMode spawns at a random z between these two points, from 0 to 10.
			end.position = new Vector3(0, -1, 10);
			particle.AddComponent<ZomPartical>();
			bomb.AddComponent<BombCreation>().particalPrefab = particle;
			line.transform.position = new Vector3(0, 30, 5);
			Collider box = line.AddComponent<Collider>();
			// The line's box spans z -2 to 12, so every spawn depth from 0 to 10 overlaps it. With
			// a zombie box 2 high, Overlap needs |dy| < 2, so a zombie walking up enters the line
			// once its y passes 28.
			box.size = new Vector3(80, 2, 14);
			box.isTrigger = true;
			pauseBtn = Button("PauseBtn", ui, 28, 32);
			// The hearts live under MenuUi, so hiding it hides them too.
			for (int i = 0; i < 3; i++) Text("Heart", hearts[i] = Obj("Heart", ui), "(heart)");
			_GamePauseHandle handle = pause.AddComponent<_GamePauseHandle>();
			handle.MenuUiObject = ui;
			handle.AllInGameText = texts;
			handle.buttonClick = Clip("click");
			Button("ResumeP", pause, 18, 25);
			Button("MainMenuP", pause, 18, 20);
			Button("ShopP", pause, 18, 15);
		}
	}

	/// <summary>
	/// Both name and tag matter: Camera.main looks for the tag, and GameObject.Find looks for the
	/// name.
	/// </summary>
	static GameObject MainCamera()
	{
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 15, -10);
		// A size of 20 on a 480-pixel screen gives 12 pixels per unit. The pause button at (28,
		// 32) therefore lands at screen (28·12 + 400, 17·12 + 240) = (736, 444).
		cam.AddComponent<Camera>().orthographicSize = 20;
		// EndlessMode plays and mutes the camera's AudioSource through audio, which would be null
		// without this component.
		cam.AddComponent<AudioSource>();
		return cam;
	}

	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		// Parenting links only activity here; a child's position stays in world units.
		if (parent != null) go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	static GameObject Panel(string title, bool active)
	{
		GameObject panel = Obj(title, null, active);
		panel.AddComponent<AudioSource>();
		// The Title text makes Show print the panel's name whenever the panel is active.
		Text("Title", panel, title);
		return panel;
	}

	static GameObject Button(string tag, GameObject parent, float x, float y)
	{
		GameObject button = Obj(tag, parent);
		// Name and tag are the same word, so Program.Tap finds a button by either.
		button.tag = tag;
		// The box is 4 by 2 by 1. Rays from the camera at z -10 meet it before any zombie at z 0
		// or beyond, and Raycast keeps the nearest hit.
		button.transform.position = new Vector3(x, y, -5);
		button.AddComponent<Collider>().size = new Vector3(4, 2, 1);
		return button;
	}

	static GUIText Text(string name, GameObject parent, string text)
	{
		GUIText t = Obj(name, parent).AddComponent<GUIText>();
		t.text = text;
		return t;
	}

	/// <summary>
	/// The new object adds itself to the scene, and Prefab removes it again.
	/// </summary>
	static GameObject Prefab(string name) { return Runtime.Prefab(new GameObject(name)); }

	// A box that takes in the whole field, the camera too, wherever it is made.
	static GameObject Weapon(string name)
	{
		GameObject weapon = Prefab(name);
		// The 100-unit box spans z -45 to 55 and holds the camera at (0, 15, -10). Raycast skips
		// any box that holds the ray's origin, so taps pass through bombs and lasers.
		weapon.transform.position = new Vector3(0, 15, 5);
		Collider box = weapon.AddComponent<Collider>();
		box.size = new Vector3(100, 100, 100);
		box.isTrigger = true;
		return weapon;
	}

	static GameObject Walker(string name, string tag, int layer)
	{
		GameObject walker = Prefab(name);
		walker.tag = tag;
		walker.layer = layer;
		// The walker's box is 1.5 by 2 by 1.
		walker.AddComponent<Collider>().size = new Vector3(1.5f, 2, 1);
		walker.AddComponent<Renderer>().material = new Material { name = name };
		walker.AddComponent<ZombieAnimation>();
		return walker;
	}

	static AudioClip Clip(string name) { return new AudioClip { name = name }; }

	static Texture[] Textures(string name, int count)
	{
		Texture[] all = new Texture[count];
		// Numbering starts at 1, so Textures("zombie1", 3) gives zombie11, zombie12 and zombie13.
		for (int i = 0; i < count; i++) all[i] = new Texture { name = name + (i + 1) };
		return all;
	}
}
