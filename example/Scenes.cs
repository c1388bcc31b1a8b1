/*
 * Builds each scene in code: objects are created by name and tag, parented, and wired into the
 * fields of the scripts that will read them. Register binds scene names to builders, and Host.Load
 * runs a builder when that scene loads. Script Awake and OnEnable are held back until the builder
 * returns, so fields can be assigned in any order after AddComponent. Objects made through Prefab
 * are taken out of the scene and only serve as templates to copy.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes, built in code as the scene editor would have them: the objects the scripts look
/// up by name or tag, and every public field the scripts read.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Host.Register("Splash", Splash);
		Host.Register("Menu", Menu);
		Host.Register("LevelSelection", LevelSelection);
		// All five numbered levels share one race layout. Each lambda ignores the level name and
		// calls Race(false), so they differ only in the scene name Host.Load records.
		foreach (var level in new[] { "Level1", "Level2", "Level3", "Level4", "Level5" }) Host.Register(level, () => Race(false));
		Host.Register("Level_Tutorial", () => Race(true));
	}

	static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
	{
		// The tag is given before parenting, and an inactive object is switched off only after it
		// is parented, so its state is measured in its final place in the hierarchy.
		var go = new GameObject(name) { tag = tag };
		if (parent != null) go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	static Text Label(string name, GameObject parent, string text = "", bool active = true)
	{
		var label = Make(name, parent, active).AddComponent<Text>();
		label.text = text;
		return label;
	}

	static GameObject Prefab(string name, string tag = "Untagged")
	{
		// The BoxCollider is added before Host.Prefab removes the object and its children from the
		// scene lists. Copies made from it therefore carry the collider.
		var go = Make(name, null, true, tag);
		go.AddComponent<BoxCollider>();
		Host.Prefab(go);
		return go;
	}

	static void AdMob() => Make("adMob").AddComponent<GoogleMobileAdsDemoScript>();

	static void Splash()
	{
		var loader = Make("Splash").AddComponent<MenuLoaderAfterSplash>();
		// MenuLoaderAfterSplash gets "Menu" as the scene name to load; Menu must stay registered
		// under that exact name.
		loader.SceneName = "Menu";
	}

	static void Menu()
	{
		AdMob();
		var camera = Make("MainCamera", null, true, "MainCamera");
		camera.AddComponent<Camera>();
		var menu = Make("MenuManager").AddComponent<Game_Manager_Main_Menu_New>();
		// The purchase script sits on the same object as the menu manager, so either one can find
		// the other with GetComponent.
		menu.gameObject.AddComponent<InappPurchases>();
		// camRot is attached to the menu camera and wired to the manager; it only turns the camera
		// while its CanTouch is on.
		menu.CR = camera.AddComponent<camRot>();
		menu.MainObjects = Make("MainObjects");
		menu.ShopObjects = Make("ShopObjects");
		menu.QuitObjects = Make("QuitObjects");
		menu.SoundButtonImage = Make("SoundButton", menu.MainObjects).AddComponent<Image>();
		menu.SoundOnSprite = new Sprite("SoundOn");
		menu.SoundOffSprite = new Sprite("SoundOff");
		menu.TotalCashText = Label("TotalCashText", null);
		menu.sorryText = Label("SorryText", null, "No video is ready, try later", false).gameObject;
		menu.sorryText2 = Label("SorryText2", null, "No video is ready, try later", false).gameObject;
		menu.RewardedVideoObjects = Make("RewardedVideoObjects", menu.ShopObjects, false);
		menu.PurchaseButton = Make("PurchaseButton", menu.ShopObjects);
		menu.NextButton = Make("NextButton", menu.ShopObjects);
		menu.InsuffTextObj = Label("InsufficientCashText", menu.ShopObjects, "Not enough cash", false).gameObject;
		// The insufficient-cash label starts inactive and carries a hand manager with a
		// DeactivationTime of 2.
		menu.InsuffTextObj.AddComponent<InappHandManager>().DeactivationTime = 2;
		var showroom = Make("Showroom");
		menu.BikeSwitchEffectCube = Make("BikeSwitchEffectCube", showroom);
		menu.Bike1 = Make("Bike1", showroom);
		menu.Bike2 = Make("Bike2", showroom);
		menu.Bike3 = Make("Bike3", showroom);
		menu.Bike4 = Make("Bike4", showroom);
		menu.Bike5 = Make("Bike5", showroom);
		menu.Bike1Stats = Label("Bike1Stats", menu.ShopObjects, "Speed 60 Armour 40").gameObject;
		menu.Bike2Stats = Label("Bike2Stats", menu.ShopObjects, "Speed 70 Armour 50").gameObject;
		menu.Bike3Stats = Label("Bike3Stats", menu.ShopObjects, "Speed 80 Armour 60").gameObject;
		menu.Bike4Stats = Label("Bike4Stats", menu.ShopObjects, "Speed 90 Armour 70").gameObject;
		menu.Bike5Stats = Label("Bike5Stats", menu.ShopObjects, "Speed 100 Armour 80").gameObject;
		// Bike 1 has no lock label; bikes 2 to 5 show their price text.
		menu.Bike2LockText = Label("Bike2LockText", menu.ShopObjects, "$15000").gameObject;
		menu.Bike3LockText = Label("Bike3LockText", menu.ShopObjects, "$50000").gameObject;
		menu.Bike4LockText = Label("Bike4LockText", menu.ShopObjects, "$100000").gameObject;
		menu.Bike5LockText = Label("Bike5LockText", menu.ShopObjects, "$120000").gameObject;
		// Six switch-effect prefabs are made for five bikes; all of them are templates outside the
		// scene.
		menu.BikeSwitchEffect1 = Prefab("BikeSwitchEffect1");
		menu.BikeSwitchEffect2 = Prefab("BikeSwitchEffect2");
		menu.BikeSwitchEffect3 = Prefab("BikeSwitchEffect3");
		menu.BikeSwitchEffect4 = Prefab("BikeSwitchEffect4");
		menu.BikeSwitchEffect5 = Prefab("BikeSwitchEffect5");
		menu.BikeSwitchEffect6 = Prefab("BikeSwitchEffect6");
		menu.ButtonClickSound = new AudioClip("ButtonClick", 0.3f);
		menu.SimpleButtonClickSound = new AudioClip("SimpleButtonClick", 0.2f);
	}

	static void LevelSelection()
	{
		AdMob();
		var levels = Make("LevelSelectionManager").AddComponent<LevelSelectionManagerNew>();
		levels.sorryText = Label("SorryText", null, "No video is ready, try later", false).gameObject;
		levels.watchButton = Make("WatchButton");
		levels.ScrollView = Make("LevelList").AddComponent<ScrollRect>();
		levels.ScrollView.content = Make("Content", levels.ScrollView.gameObject).transform;
		// Exactly five entries are made, to match the five stops (0, 0.25, 0.5, 0.75, 1) that
		// ScrollManager snaps the scrollbar to.
		for (int i = 1; i <= 5; i++) Make("LevelEntry" + i, levels.ScrollView.content.gameObject);
		var bar = Make("Scrollbar", levels.ScrollView.gameObject);
		levels.ScrollView.horizontalScrollbar = bar.AddComponent<Scrollbar>();
		// Any change of scroll position, including the "scroll" command setting the bar, calls the
		// manager's OnScroll. The position value itself is dropped.
		levels.ScrollView.onValueChanged += position => levels.OnScroll();
		levels.SM = bar.AddComponent<ScrollManager>();
		// ScrollManager sits on the scrollbar object and is given that same Scrollbar to ease
		// toward a stop.
		levels.SM.SB = levels.ScrollView.horizontalScrollbar;
		levels.LoadingObjects = Make("LoadingObjects", null, false);
		levels.LoadingText = Label("LoadingText", levels.LoadingObjects);
		levels.TutorailExtraBck = Make("TutorialExtraBack", null, false);
		levels.TutorailExtraText = Label("TutorialExtraText", null, "First, a practice race", false).gameObject;
	}

	/// <summary>The race: a looped path of 360 points, 5.2 units apart, with the lap counter at point 3.</summary>
	static void Race(bool tutorial)
	{
		AdMob();
		var path = Make("Path");
		for (int i = 0; i < 360; i++)
		{
			// Point i lies at i degrees on a circle of radius 300 centred at (0, 0, 300). Point 0
			// is at the origin and point 90 is at (300, 0, 300). Neighbours are 2·300·sin(0.5°) ≈
			// 5.24 apart, and the closed loop is about 1885 units.
			double angle = i * Math.PI / 180;
			Make("Point" + i, path).transform.localPosition = new Vector3((float)(300 * Math.Sin(angle)), 0, (float)(300 - 300 * Math.Cos(angle)));
		}
		var walker = Make("Walker").AddComponent<hoMove>();
		walker.Path = path.transform;
		// At 90 units per second of scaled time, a lap of about 1885 units takes roughly 21
		// seconds.
		walker.speed = 90;

		// The car root follows the walker and plays the lane changes; the car under it takes the hits.
		var root = Make("PlayerCarRoot");
		var follower = root.AddComponent<ObjectFollowCS>();
		// The car root copies the walker's position and rotation each frame, so the walker alone
		// sets where the car is on the track.
		follower.Target = walker.transform;
		var driver = root.AddComponent<PlayerCarAI_CS>();
		root.AddComponent<LaneChangerCS>();
		root.AddComponent<Animation>();
		var laneSpeed = root.AddComponent<LaneChangeAnimSpeedManager>();
		var car = Make("PlayerCar", root);
		car.AddComponent<Rigidbody>();
		// The collider is raised and pushed forward relative to the car's origin.
		car.AddComponent<BoxCollider>().center = new Vector3(0, 1.5f, 0.35f);
		var rider = Make("Rider", car, true, "marine");
		rider.AddComponent<Animation>();
		var weapon = Make("HeadPart", rider, true, "HeadPart").AddComponent<WeaponController>();
		weapon.Projectiles = new[] { Prefab("PlayerBullet"), Prefab("PlayerRocket") };
		// The tags are spelled as given, because the scripts look these objects up by these exact
		// strings.
		Make("BoostParticlesR", car, true, "BoostPartclesR");
		Make("BoostParticlesL", car, true, "BoostPartclesL");
		var dust = Make("Dust", car).AddComponent<DustIntensityManager>();
		dust.PS = dust.gameObject.AddComponent<ParticleSystem>();
		// The dust manager reads the walker directly rather than the car.
		dust.PlayerHomove = walker;

		// Camera rig: the inner cube follows the lane and the turns, the camera under it shakes.
		var cube = Make("InnerCube", root).AddComponent<InnerCubeRotPosManagerCS>();
		cube.PCAI = driver;
		cube.ParentIMove = walker;
		// Turn points are path indices: 60 to 90 mark the right turn and 200 to 230 the left turn.
		cube.RightTurnPoint1 = 60;
		cube.RightTurnPoint2 = 90;
		cube.LeftTurnPoint1 = 200;
		cube.LeftTurnPoint2 = 230;
		// When the walker reaches point 60 or 200, it sends ShowSkidMarks to the cube, so these
		// indices must match the turn starts above.
		walker.Events.Add((60, cube.gameObject, "ShowSkidMarks"));
		walker.Events.Add((200, cube.gameObject, "ShowSkidMarks"));
		cube.TurningSkidMarks = Make("TurningSkidMarks", car);
		cube.TurningSkidMarksSound = Make("TurningSkidSound", cube.gameObject);
		cube.TurningSkidMarksSound.AddComponent<AudioSource>();
		cube.TurningSkidMarksSound2 = Make("TurningSkidSound2", cube.gameObject);
		cube.TurningSkidMarksSound2.AddComponent<AudioSource>();
		var camera = Make("MainCamera", cube.gameObject, true, "MainCamera");
		// The camera sits 6 up and 14 behind the cube, and it moves with the cube's lane and turn
		// motion.
		camera.transform.localPosition = new Vector3(0, 6, -14);
		camera.AddComponent<Animation>();
		var cameraAnimation = camera.AddComponent<MainCamAnimationPlayerCS>();
		cameraAnimation.GetReadyAudio = Make("GetReadyAudio", camera, false);
		cameraAnimation.LetsStartAudio = Make("LetsStartAudio", camera, false);
		var crashCamera = Make("CrashCamera");
		// The crash camera is a separate root object and gets a fixed position.
		crashCamera.AddComponent<CrashCameraManagerCS>().Position = new Vector3(20, 15, -20);

		// Screens.
		var game = Make("GameManager").AddComponent<Game_Manager_CS>();
		// The camera animation and the collision, fuel, blink and lap scripts all share this one
		// game manager.
		cameraAnimation.GMCS = game;
		game.player = car;
		game.pCarAiCS = driver;
		game.boostParticlesRed = Make("BoostParticlesRed", car);
		var play = game.PlayScreenObjects = Make("PlayScreenObjects");
		game.PauseScreenObjects = Make("PauseScreenObjects", null, false);
		game.LevelCompleteObjects = Make("LevelCompleteObjects", null, false);
		var nextLevel = game.LevelCompleteObjects.AddComponent<EnableOtherObjectOnEnable>();
		// The next-level button starts inactive, and EnableOtherObjectOnEnable on the
		// level-complete panel is given it as the object to enable.
		nextLevel.ObjectToEnable = Make("NextLevelButton", game.LevelCompleteObjects, false);
		game.LevelFailedObjects = Make("LevelFailedObjects", null, false);
		game.ReviveObjects = Make("ReviveObjects", null, false);
		var reviveTime = Make("ReviveTimeImage", game.ReviveObjects).AddComponent<ReviveCancelManagerCS>();
		reviveTime.RevInappDialog = Make("RevInappDialog", game.ReviveObjects);
		// The revive dialog and the in-app panel each carry their own InappPurchases_Multiple.
		reviveTime.RevInappDialog.AddComponent<InappPurchases_Multiple>();
		game.InAppObjects = Make("InAppObjects", null, false);
		game.InAppObjects.AddComponent<InappPurchases_Multiple>();
		var shopPanel = Make("ShopPanel", game.InAppObjects).AddComponent<ScrollRect>();
		shopPanel.content = Make("ShopContent", shopPanel.gameObject).transform;
		shopPanel.gameObject.AddComponent<InappSceneFirstTimeAnim>().PanelRect = shopPanel;
		game.LoadingObjects = Make("LoadingObjects", null, false);
		game.LoadingText = Label("LoadingText", game.LoadingObjects);
		var shootButton = Make("ShootButton", play);
		shootButton.AddComponent<Button>();
		game.shootSlider = Make("ShootSlider", shootButton);
		game.shootSlider.AddComponent<Image>();
		Make("RocketButton", play, true, "RocketLauncher");
		Make("InappHand", play).AddComponent<InappHandManager>();

		// HUD.
		var speed = Label("SpeedText", play);
		var speedDisplay = speed.gameObject.AddComponent<DisplaySpeedCS>();
		speedDisplay.ParentIMove = walker;
		speedDisplay.MyText = speed;
		var fuelGauge = Make("FuelGauge", play).AddComponent<Image>();
		var fuel = fuelGauge.gameObject.AddComponent<PlayerFuelManagerCS>();
		fuel.FuelImage = fuelGauge;
		fuel.GMCS = game;
		var blink = Make("HealthBlink").AddComponent<Image>();
		var blinker = blink.gameObject.AddComponent<HealthPickUpAndRiviveAnimCS>();
		blinker.MyImage = blink;
		// Normal is fully transparent white and faint is opaque red, so the blink image is
		// invisible until it fades toward red.
		blinker.NormalColor = new Color(1, 1, 1, 0);
		blinker.FaintColor = new Color(1, 0, 0, 1);
		blinker.GMCS = game;
		var beep = Make("LowHealthBeepAudio", null, false);
		var beepManager = beep.AddComponent<LowHealthBeepManager>();
		beepManager.MyAudio = beep.AddComponent<AudioSource>();

		// The collision detector sits on the car itself, so the fake collisions from the "hit"
		// command reach it.
		var collisions = car.AddComponent<CollisionDetectorCS>();
		collisions.ParentFollower = follower;
		collisions.CrashCamera = crashCamera;
		collisions.GMCS = game;
		collisions.PCAI = driver;
		collisions.HealthBarImg = Make("HealthBar", play).AddComponent<Image>();
		collisions.SmokeTrail1 = Make("SmokeTrail1", car, false);
		collisions.SmokeTrail2 = Make("SmokeTrail2", car, false);
		collisions.SmokeTrail3 = Make("SmokeTrail3", car, false);
		collisions.SmokeTrail4 = Make("SmokeTrail4", car, false);
		collisions.SmokeTrail5 = Make("SmokeTrail5", car, false);
		collisions.LowHealthBeepAudio = beep;
		collisions.LowHealthAudio = Make("LowHealthAudio", null, false);
		collisions.CarSkidMarks = Make("CarSkidMarks", car);
		collisions.CashPickupSound = Make("CashPickupSound", null, false);
		collisions.HealthPickupSound = Make("HealthPickupSound", null, false);
		collisions.HealthPickupSound2 = Make("HealthPickupSound2", null, false);
		collisions.FuelPickupSound = Make("FuelPickupSound", null, false);
		collisions.FuelPickupSound2 = Make("FuelPickupSound2", null, false);
		collisions.BoostPickupSound = Make("BoostPickupSound", null, false);
		collisions.MotionPickupSound = Make("MotionPickupSound", null, false);
		collisions.RevivePickupSound = Make("RevivePickupSound", null, false);
		collisions.BoostPlus1Obj = Label("BoostPlus1", play, "+1").gameObject;
		collisions.MotionPlus1Obj = Label("MotionPlus1", play, "+1").gameObject;
		collisions.CarHitEffect = Prefab("CarHitSparks");
		collisions.CarHitEffect2 = Prefab("CarHitSmoke");
		collisions.PFMCS = fuel;
		// The shaker is on the camera, so a hit shakes the view around the camera's local rest
		// position.
		collisions.SCS = camera.AddComponent<ShakerCS>();
		var healthText = Label("HealthText", play);
		var health = healthText.gameObject.AddComponent<HealthPercDisp>();
		health.HealtText = healthText;
		// The health text reads its value from the collision detector.
		health.CDCS = collisions;

		var laps = Make("LapCounter").AddComponent<LapCountManagerCS>();
		// The path must be built first: the counter is placed at point 3's world position, just
		// past the start at point 0.
		laps.transform.position = path.transform.GetChild(3).position;
		laps.PlayerCar = car.transform;
		laps.GMCS = game;
		// The race ends after lap 3.
		laps.FinalLap = 3;
		laps.CanShowFireWorks = true;
		laps.FireWorks = Make("FireWorks", null, false);
		laps.LApTExt = Label("LapText", play);
		laps.MCAPCS = cameraAnimation;
		laps.LapCompleteAudio = Make("LapCompleteAudio", null, false);
		laps.FinalLapAudio = Make("FinalLapAudio", null, false);
		laneSpeed.LCM = laps;
		if (tutorial)
		{
			// Only the tutorial race gets a tutorial manager. In the numbered levels this field is
			// left unset.
			laps.TMN = Make("TutorialManager").AddComponent<TutorialManagerNew>();
			laps.TMN.TutorialCompleteObjects = Make("TutorialCompleteObjects", null, false);
		}

		var pickups = Make("PickUpsManager").AddComponent<PickUpsManagerLevel2>();
		pickups.PathParent = path;
		pickups.PlayerhoMove = walker;
		pickups.LCMCS = laps;
		// Each pickup prefab gets the tag that its pickup is identified by.
		pickups.FuelPackk = Prefab("FuelPack", "FuelPickUp");
		pickups.HealthPackk = Prefab("HealthPack", "HealthPickUp");
		pickups.RocketPack = Prefab("RocketPack", "RocketPickUp");
		pickups.CashPack = Prefab("CashPack", "CashPickUp");
		pickups.CashPack.AddComponent<translatee>();
		pickups.SlowMotionPack = Prefab("SlowMotionPack", "MotionPickUp");
		pickups.BoostPack = Prefab("BoostPack", "BoostPickUp");
		pickups.RevivePack = Prefab("RevivePack", "RevivePickUp");

		// Rivals along the track, and a rival's bullet.
		var suits = new Material[6];
		// The six suit materials are made once, and all three rivals share them.
		for (int i = 0; i < 6; i++) suits[i] = new Material("Suit" + (i + 1));
		for (int i = 0; i < 3; i++)
		{
			var rival = Make("Opponent" + (i + 1), null, true, "Opponent");
			// The rivals stand at points 40, 100 and 160, which is 60 points (about 314 units)
			// apart.
			rival.transform.position = path.transform.GetChild(40 + 60 * i).position;
			rival.AddComponent<BoxCollider>();
			rival.AddComponent<SkinnedMeshRenderer>();
			var colours = rival.AddComponent<DriverColorManagerOpp>();
			colours.HelmetRenderer = Make("Helmet", rival).AddComponent<SkinnedMeshRenderer>();
			colours.Mat1 = suits[0];
			colours.Mat2 = suits[1];
			colours.Mat3 = suits[2];
			colours.Mat4 = suits[3];
			colours.Mat5 = suits[4];
			colours.Mat6 = suits[5];
		}
		var bullet = Make("RivalBullet", null, true, "Bullet");
		// The rival bullet waits at point 120 as a live, tagged scene object, not as a prefab.
		bullet.transform.position = path.transform.GetChild(120).position;
		bullet.AddComponent<BoxCollider>();

		Make("RaceMusic").AddComponent<DestroyOnLevelFail>().GMCS = game;
		// The engine sound object gets DestroyOnFuelEndedCS, which reads the stored level-failed
		// reason.
		Make("EngineSound").AddComponent<DestroyOnFuelEndedCS>();
	}
}
