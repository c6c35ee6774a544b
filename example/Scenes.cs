// The engine's part for the three scenes, which are not written here as scene files: each builder lays
// out the objects that the scene's scripts need, with the names, tags, components and inspector
// fields that a scene file would hold (prefabs built inactive), and nothing else.
using Batch;
using UnityEngine;

/// <summary>
/// Program registers the three public builders with EngineHost under build indices 0, 1 and 2. The
/// private helpers below make the pieces those builders wire together.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Every object in the three scenes is made here. A null parent or tag leaves the object's
	/// default. With active false the object starts switched off, like a prefab or a panel that a
	/// script shows later. SetActive comes last, so it runs after the object is parented.
	/// </summary>
	public static GameObject Obj(string name, GameObject parent = null, string tag = null, bool active = true)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		if (tag != null) g.tag = tag;
		g.SetActive(active);
		return g;
	}

	/// <summary>An empty object at a local position, such as a border or a marker.</summary>
	static GameObject Marker(string name, GameObject parent, Vector3 at)
	{
		// The position is set after Obj has parented the object, so it is relative to that parent.
		// With a null parent it is a position in the world.
		GameObject g = Obj(name, parent);
		g.transform.localPosition = at;
		return g;
	}

	public static UILabel Label(string name, string text, GameObject parent = null, bool active = true)
	{
		// The label can be built inactive, like Loading or InfoTab, so it stays hidden until a
		// script switches its object on.
		UILabel label = Obj(name, parent, null, active).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	/// <summary>A sprite with the collider that NGUI needs to deliver its clicks.</summary>
	public static GameObject Button(string name, GameObject parent = null, bool active = true)
	{
		GameObject g = Obj(name, parent, null, active);
		g.AddComponent<UISprite>();
		g.AddComponent<BoxCollider>();
		return g;
	}

	/// <summary>A hidden button that pops in and out with its scale tween.</summary>
	static GameObject PopButton(string name, GameObject parent)
	{
		// A zero scale makes Program's Drawn check fail for this object and its children, so
		// nothing of it is printed even once it is active. The tween is disabled and grows from
		// zero, so only the script that enables it brings the button into view.
		GameObject g = Button(name, parent, false);
		g.transform.localScale = Vector3.zero;
		TweenScale pop = g.AddComponent<TweenScale>();
		pop.from = Vector3.zero;
		pop.enabled = false;
		return g;
	}

	static GameObject Icon(string name, GameObject parent)
	{
		// This returns the GameObject rather than the sprite, so callers can add more components
		// or store it in GameObject fields.
		return Obj(name, parent).AddComponent<UISprite>().gameObject;
	}

	static AudioSource Sound(string name, GameObject parent)
	{
		return Obj(name, parent).AddComponent<AudioSource>();
	}

	static GameObject Effect(string name, GameObject parent)
	{
		return Obj(name, parent).AddComponent<ParticleSystem>().gameObject;
	}

	/// <summary>
	/// The shop is built inactive, so its items, prices and close button stay out of the hierarchy
	/// until a script opens it. Menu and Run each build their own shop and hand it to several
	/// scripts.
	/// </summary>
	static GameObject Shop(GameObject ui)
	{
		GameObject shop = Obj("Shop", ui, null, false);
		for (int i = 0; i < 3; i++)
		{
			// The names use i + 1 (LightPack01 to LightPack03, Price01 to Price03). The item
			// itself is i cast to InAppManager.InAppItems, which gives the enum's first three
			// values, 0 to 2.
			InAppItem item = Button("LightPack0" + (i + 1), shop).AddComponent<InAppItem>();
			item.inappitem = (InAppManager.InAppItems)i;
			item.Price = Label("Price0" + (i + 1), "", item.gameObject);
		}
		// CloseShop is given the shop object it belongs to, which is the object it is meant to
		// close.
		Button("CloseShop", shop).AddComponent<ShopScreenClear>().ShopScreen = shop;
		return shop;
	}

	/// <summary>Build index 0.</summary>
	public static void Menu()
	{
		// The MainCamera tag is what lets Camera.main find this camera.
		Obj("Main Camera", null, "MainCamera").AddComponent<Camera>();
		GameObject ui = Obj("UI Root");
		// This one sprite is shared by PlayButton, and through its GameObject by the jar's
		// ClickOnFire.
		UISprite lightBar = Obj("LightBar", ui).AddComponent<UISprite>();
		GameObject shop = Shop(ui);
		Button("RemoveAds", shop).AddComponent<RemoveAds>();
		Button("OpenShop", ui).AddComponent<OpenShop>().ShopSlider = shop;

		// All the menu's managers sit on one object.
		GameObject managers = Obj("Managers");
		managers.AddComponent<LoadSceneAsync>();
		managers.AddComponent<GemManager>();
		SoundManager sounds = managers.AddComponent<SoundManager>();
		sounds.ButtonSound = Sound("ButtonSound", managers);
		sounds.MenuJarOfLight = Sound("MenuJarOfLight", managers);
		sounds.MenuPageSound = Sound("MenuPageSound", managers);
		sounds.MenuMusic = Sound("MenuMusic", managers);
		managers.AddComponent<AdManager>();
		managers.AddComponent<ShowBannerAd>();
		managers.AddComponent<GameManager>();
		managers.AddComponent<InAppManager>();
		// The BatchPlugin is added inside the same expression that assigns it, so it lives on
		// Managers next to BatchManager.
		managers.AddComponent<BatchManager>().BatchPluginRef = managers.AddComponent<BatchPlugin>();

		Label("GemCount", "", ui).gameObject.AddComponent<GemCountDisplay>();
		// The energy timer starts inactive with 30 seconds. EnergyManager switches it on in
		// StartEnergyCountDown. When RestOfTime reaches 0, EnergyManager grants one gem and
		// switches the timer off again.
		GameObject timer = Obj("EnergyTimer", ui, null, false);
		CountdownTimer countdown = timer.AddComponent<CountdownTimer>();
		countdown.CountdownTime = 30;
		countdown.isContinueScene = false;
		countdown.CountdownTimerLabel = Label("EnergyTimerLabel", "", timer);
		countdown.CountDownTimerBackGround = Icon("EnergyTimerBackground", timer);
		managers.AddComponent<EnergyManager>().EnergyCountdown = countdown;

		GameObject play = Button("Play", ui);
		Icon("PlayIcon", play);
		// The fade and the background slide below are both built disabled. Nothing moves until a
		// script enables them.
		TweenAlpha fade = play.AddComponent<TweenAlpha>();
		fade.from = 0;
		fade.enabled = false;
		PlayButton playButton = play.AddComponent<PlayButton>();
		playButton.loadingText = Label("Loading", "Loading...", ui, false).gameObject;
		playButton.LightBar = lightBar;
		playButton.Shop = shop;
		playButton.AnchorTopLeft = Obj("AnchorTopLeft", ui);
		GameObject background = Obj("MenuBackground", ui);
		TweenPosition slide = background.AddComponent<TweenPosition>();
		// The slide ends 2000 units below the background's start.
		slide.to = new Vector3(0, -2000, 0);
		slide.enabled = false;
		play.AddComponent<MenuPlayClick>().MenuBackground = background;

		// isInGame keeps its default here. Run's Recharge button sets it to true, so the same
		// script is told which scene it is in.
		ClickOnFire jar = Button("Jar", ui).AddComponent<ClickOnFire>();
		jar.LightBar = lightBar.gameObject;
		jar.Shop = shop;

		SettingsClick settings = Button("Settings", ui).AddComponent<SettingsClick>();
		// Music, SFX and Tutorial are pop buttons, hidden at zero scale. Lang is a plain button
		// that is always shown.
		settings.MusicOnOff = PopButton("Music", ui);
		settings.MusicOnOff.AddComponent<MusicOnOff>().Icon = Icon("MusicIcon", settings.MusicOnOff);
		settings.SFXOnOff = PopButton("SFX", ui);
		settings.SFXOnOff.AddComponent<SFXOnOff>().Icon = Icon("SFXIcon", settings.SFXOnOff);
		settings.TutorialButton = PopButton("Tutorial", ui);
		GameObject lang = Button("Lang", ui);
		lang.AddComponent<LangSwitch>().Icon = Icon("LangIcon", lang);

		SocialClick social = Button("Social", ui).AddComponent<SocialClick>();
		social.Leaderboards = PopButton("Leaderboards", ui);
		social.Leaderboards.AddComponent<LeaderboardsDisplay>();
		social.InfoButton = PopButton("Info", ui);
		// The How to play tab starts inactive and is handed to OpenInfo.
		social.InfoButton.AddComponent<OpenInfo>().InfoTab = Label("InfoTab", "How to play", ui, false).gameObject;
		social.SyritiaButton = PopButton("Syritia", ui);

		// The loop runs for 1 and 2, so it makes Ornament1 and Ornament2.
		for (int i = 1; i <= 2; i++)
		{
			GameObject ornament = Icon("Ornament" + i, ui);
			ornament.AddComponent<TweenAlpha>();
			ornament.AddComponent<MenuOrnamentsOrder>();
		}
		Icon("Logo", ui).AddComponent<ScaleChangerByScreen>();
		Obj("Facebook").AddComponent<PictureFromFacebook>();
	}

	/// <summary>Build index 1.</summary>
	public static void Run()
	{
		// The camera's GameObject is kept because CubeController.mainCam takes the object, not the
		// Camera component.
		GameObject camera = Obj("Main Camera", null, "MainCamera");
		camera.AddComponent<Camera>();
		GameObject ui = Obj("UI Root");
		GameObject managers = Obj("Managers");
		// Run gives this SoundManager no MenuMusic. SoundManager.Start therefore skips the menu
		// music, plays GameMusic, and starts CubeRunSound. Menu does the opposite, because it
		// leaves GameMusic and CubeRunSound unassigned.
		SoundManager sounds = managers.AddComponent<SoundManager>();
		sounds.ButtonSound = Sound("ButtonSound", managers);
		sounds.GameMusic = Sound("GameMusic", managers);
		sounds.CubeRunSound = Sound("CubeRunSound", managers);
		sounds.GolemHit = Sound("GolemHit", managers);
		sounds.GameOverSound = Sound("GameOverSound", managers);
		sounds.CollectingSound = Sound("CollectingSound", managers);
		sounds.WohooSound = Sound("WohooSound", managers);
		sounds.SadSound = Sound("SadSound", managers);
		managers.AddComponent<GemManager>();
		managers.AddComponent<AdManager>();
		managers.AddComponent<GoogleAchievementManager>();
		managers.AddComponent<ScoreManager>();
		// The clip order lines up with the index given to each enemy body below: Golem 0, Spider
		// 1.
		managers.AddComponent<EnemyAnimationManager>().enemyAnimationClips = new[] { new AnimationClip { name = "GolemTake" }, new AnimationClip { name = "SpiderTake" } };

		// The pool comes before the wheel, whose waypoints draw from it when they wake.
		ObjectPool pool = Obj("Pool").AddComponent<ObjectPool>();
		// Every prefab handed to the pool (Piece, the enemy triggers, Mushrooms, Orbs) is built
		// inactive.
		pool.mainPrefabs = new[] { Piece() };
		pool.numOfMainPrefabs = 6;
		// Golem is given twice, with the center and right directions. Spider gets left.
		pool.enemyPrefabs = new[] { Enemy("Golem", 0, EnemyAnimScript.AnimationDirection.center), Enemy("Spider", 1, EnemyAnimScript.AnimationDirection.left), Enemy("Golem", 0, EnemyAnimScript.AnimationDirection.right) };
		pool.numOfClones = 3;
		GameObject mushrooms = Obj("Mushrooms", null, null, false);
		mushrooms.AddComponent<MushroomRotater>();
		pool.envPrefabs = new[] { mushrooms };
		pool.numOfEnvClones = 9;
		pool.collectiblePrefabs = new[] { Orbs() };
		pool.numOfCollectibleClones = 6;

		GameObject wheel = Obj("Wheel");
		wheel.AddComponent<WheelRotateScript>();
		// There are four waypoints, each turned 20 degrees further round the wheel's x axis than
		// the last. For example, i = 3 gives -60 degrees. The offset (0, 30, 0) is turned by that
		// same rotation, so each waypoint sits 30 units from the centre and faces along its own
		// offset.
		Transform[] waypoints = new Transform[4];
		for (int i = 0; i < waypoints.Length; i++)
		{
			waypoints[i] = Obj("Waypoint" + i, wheel).transform;
			waypoints[i].localRotation = Quaternion.Euler(-20 * i, 0, 0);
			waypoints[i].localPosition = waypoints[i].localRotation * new Vector3(0, 30, 0);
		}
		// The start piece hangs from waypoint 0, so it turns with the wheel. It is given the
		// pool's transform.
		GameObject startPiece = Obj("StartPiece", waypoints[0].gameObject);
		startPiece.AddComponent<BoxCollider>();
		startPiece.AddComponent<PrefabChanger>().poolTransform = pool.transform;
		// EnemyCloneScript gets the same four waypoints built above.
		wheel.AddComponent<EnemyCloneScript>().enemyWayPoints = waypoints;

		GameObject anchor = Obj("LightBarAnchor", ui);
		// The pulse is built disabled and grows the anchor to 1.2 times its size when something
		// enables it.
		TweenScale pulse = anchor.AddComponent<TweenScale>();
		pulse.to = new Vector3(1.2f, 1.2f, 1.2f);
		pulse.enabled = false;
		GameObject bar = Icon("LightBar", anchor);
		GameObject darkness = Label("Darkness", "It is dark", ui, false).gameObject;
		GameObject light = Obj("Light");
		light.AddComponent<Light>();
		LightsOff lights = light.AddComponent<LightsOff>();
		lights.LightsOffScale = 60;
		lights.LightsOnScale = 0.05f;
		lights.LessValue = 0.1f;
		lights.MaxValue = 1;
		// The same bar object is later given to Recharge, and as a UISprite to Continue.
		// LightsOff, Recharge and Continue therefore all act on one bar.
		lights.LightBar = bar;
		lights.DarknessLabel = darkness;
		lights.AnchorOfLightBar = anchor;
		Label("Distance", "0", ui).gameObject.AddComponent<DistanceTextManager>();
		GameObject pause = Button("Pause", ui);
		GameObject shop = Shop(ui);

		// The game-over menu is built inactive. It holds its own gem count, restart, back and
		// recharge buttons.
		GameObject gameOver = Obj("GameOverMenu", ui, null, false);
		Label("GameOverGems", "", gameOver).gameObject.AddComponent<GemCountDisplay>();
		GameObject restart = Button("Restart", gameOver);
		restartScript restartButton = restart.AddComponent<restartScript>();
		restartButton.Shop = shop;
		// The restart script is given its own button object along with an inactive loading label.
		restartButton.restartButton = restart;
		restartButton.LoadingText = Label("RestartLoading", "Loading...", gameOver, false).gameObject;
		Button("Back", gameOver).AddComponent<BackToMenu>();
		ClickOnFire recharge = Button("Recharge", gameOver).AddComponent<ClickOnFire>();
		recharge.LightBar = bar;
		recharge.Shop = shop;
		recharge.isInGame = true;

		GameObject continueMenu = Obj("ContinueMenu", ui, null, false);
		// The gem label starts inactive even inside the inactive continue menu. ContinueMenuScript
		// gets it as GemNumberLabel.
		GameObject gemNumber = Label("GemNumber", "", continueMenu, false).gameObject;
		gemNumber.AddComponent<GemCountDisplay>();
		continueMenu.AddComponent<ContinueMenuScript>().GemNumberLabel = gemNumber;
		ContinueScript continueButton = Button("Continue", continueMenu).AddComponent<ContinueScript>();
		continueButton.ContinueMenu = continueMenu;
		continueButton.DarknessLabel = darkness;
		continueButton.Shop = shop;
		continueButton.PauseButton = pause;
		continueButton.LightBar = bar.GetComponent<UISprite>();
		DeclineContinue decline = Button("Decline", continueMenu).AddComponent<DeclineContinue>();
		decline.ContinueMenu = continueMenu;
		decline.GameOverMenu = gameOver;
		CountdownTimer timer = Obj("ContinueTimer", continueMenu).AddComponent<CountdownTimer>();
		// The chained assignment sets both CountdownTime and RestOfTime to 5, so the timer starts
		// with its full time left. Its label sits on the timer's own object.
		timer.CountdownTime = timer.RestOfTime = 5;
		timer.CountdownTimerLabel = timer.gameObject.AddComponent<UILabel>();
		timer.GameOverScene = gameOver;
		timer.ContinueScene = continueMenu;

		GameObject cubes = Obj("Cubes", null, "mainCube");
		cubes.AddComponent<BoxCollider>();
		CubeController controller = cubes.AddComponent<CubeController>();
		// She sits 1.05 left of centre and He 1.05 right. Both are tagged Characters and carry
		// colliders.
		controller.pink = Character("Character_She", cubes, -1.05f);
		controller.purple = Character("Character_He", cubes, 1.05f);
		// The borders sit 3.5 units either side of the centre, both children of Cubes.
		controller.leftBorder = Marker("LeftBorder", cubes, new Vector3(-3.5f, 0, 0));
		controller.rightBorder = Marker("RightBorder", cubes, new Vector3(3.5f, 0, 0));
		controller.mainCam = camera;
		EnemyHit hit = cubes.AddComponent<EnemyHit>();
		// EnemyHit must hold the same two characters as the controller.
		// WheelRotateScript.ResetCharacters reaches them through EnemyHit to switch their
		// colliders back on.
		hit.CharacterShe = controller.pink;
		hit.CharacterHe = controller.purple;
		hit.EnemyHitEffect1 = Effect("HitEffect1", cubes);
		hit.EnemyHitEffect2 = Effect("HitEffect2", cubes);
		hit.EnemyHitEffect3 = Effect("HitEffect3", cubes);
		hit.PauseButton = pause;
		hit.ContinueScene = continueMenu;
		cubes.AddComponent<SendEnemyInfo>();
		// The chaser is a root object 3 units behind the origin on z.
		Marker("Chaser", null, new Vector3(0, 0, -3)).AddComponent<chaserControl>();

		sideofRoadClone roadSide = Obj("RoadSide").AddComponent<sideofRoadClone>();
		roadSide.startofLane = Obj("LaneStart");
		// The lane runs from the origin to 50 units ahead on z.
		roadSide.endofLane = Marker("LaneEnd", null, new Vector3(0, 0, 50));
		Obj("Road").AddComponent<ColorChanging>().ChangeableMaterials = new[] { new Material(), new Material() };
		CurveMovement moon = Obj("Moon").AddComponent<CurveMovement>();
		// The moon's end markers sit one unit either side of the origin on x.
		moon.StartPosition = Marker("MoonStartPosition", null, new Vector3(-1, 0, 0));
		moon.EndPosition = Marker("MoonEndPosition", null, new Vector3(1, 0, 0));
		moon.MovementSpeedScale = 15;
	}

	/// <summary>Build index 2, blocks mode: the scripts that neither game scene uses.</summary>
	public static void Blocks()
	{
		GameObject camera = Obj("Main Camera", null, "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<CameraPan>();
		// The UI camera gets its own UIViewport. Its corners are TopLeft at the origin and
		// BottomRight below it.
		GameObject uiCamera = Obj("UI Camera");
		uiCamera.AddComponent<Camera>();
		UIViewport viewport = uiCamera.AddComponent<UIViewport>();
		viewport.topLeft = Obj("TopLeft").transform;
		// The corner matches the aspect of the stub's 720 by 1280 screen: 5 × 720 / 1280 = 2.8125.
		viewport.bottomRight = Marker("BottomRight", null, new Vector3(2.8125f, -5, 0)).transform;
		// CubeController plays its touch sounds through it.
		Obj("Managers").AddComponent<SoundManager>();

		GameObject cube = Obj("Cube", null, "mainCube");
		cube.AddComponent<BoxCollider>();
		CubeController controller = cube.AddComponent<CubeController>();
		// In blocks mode, pink and purple are bare markers. They have no collider, tag or effects,
		// unlike the characters in Run.
		controller.pink = Marker("Pink", cube, new Vector3(-1.05f, 0, 0));
		controller.purple = Marker("Purple", cube, new Vector3(1.05f, 0, 0));
		controller.leftBorder = Marker("LeftBorder", cube, new Vector3(-3.5f, 0, 0));
		controller.rightBorder = Marker("RightBorder", cube, new Vector3(3.5f, 0, 0));
		controller.mainCam = camera;
		smallcubeCollision blocks = cube.AddComponent<smallcubeCollision>();
		// Both textures are disabled, so Print skips them until a script enables them.
		blocks.continueButton = Obj("ContinueButton").AddComponent<GUITexture>();
		blocks.restartButton = Obj("RestartButton").AddComponent<GUITexture>();
		blocks.continueButton.enabled = blocks.restartButton.enabled = false;
		cube.AddComponent<ColliderControl>();
		Marker("Chaser", null, new Vector3(0, 0, -3)).AddComponent<chaserControl>();
		// Only Block carries the blocks tag. scoreBlocks is untagged.
		Obj("Block", null, "blocks").AddComponent<BoxCollider>();
		Obj("scoreBlocks").AddComponent<BoxCollider>();
		// One lane is made for each ColliderAlign value, named after that value followed by Lane.
		foreach (HittoEnemyScript.ColliderAlign side in System.Enum.GetValues(typeof(HittoEnemyScript.ColliderAlign)))
		{
			GameObject lane = Obj(side + "Lane");
			lane.AddComponent<BoxCollider>();
			lane.AddComponent<HittoEnemyScript>().colDirection = side;
		}

		Label("Giver", "Hello there").gameObject.AddComponent<TextGiver>();
		// The copy button is given the empty Display label as the place to write to.
		Button("Copy").AddComponent<ButtonScript>().textDisplay = Label("Display", "");
	}

	static GameObject Character(string name, GameObject cubes, float x)
	{
		// The character is tagged Characters and gets a collider, plus two effects made as its
		// children.
		GameObject character = Obj(name, cubes, "Characters");
		character.transform.localPosition = new Vector3(x, 0, 0);
		character.AddComponent<BoxCollider>();
		CollectingEffectsEnabler effects = character.AddComponent<CollectingEffectsEnabler>();
		effects.CollidingEffect = Effect("CollectEffect", character);
		effects.GemCollidingEffect = Effect("GemEffect", character);
		return character;
	}

	/// <summary>A main track piece with its enemy and env slots.</summary>
	static GameObject Piece()
	{
		// The piece starts inactive, like the other pool prefabs. Its enemy and env slots are
		// child transforms that ObjectChanger receives.
		GameObject piece = Obj("Piece", null, null, false);
		piece.AddComponent<BoxCollider>();
		ObjectChanger changer = piece.AddComponent<ObjectChanger>();
		changer.enemyObject = Obj("EnemySlot", piece).transform;
		changer.envObject = Obj("EnvSlot", piece).transform;
		return piece;
	}

	/// <summary>The trigger that starts the enemy's animation, holding the animated enemy and its flame sound.</summary>
	static GameObject Enemy(string name, int index, EnemyAnimScript.AnimationDirection direction)
	{
		// The trigger is the inactive root that goes to the pool and is tagged AnimationTrigger.
		// Its child body is tagged Enemies.
		GameObject trigger = Obj(name, null, "AnimationTrigger", false);
		trigger.AddComponent<BoxCollider>();
		trigger.AddComponent<EnemyAnimScript>().direction = direction;
		GameObject body = Obj(name + "Body", trigger, "Enemies");
		body.AddComponent<BoxCollider>();
		// This stores one state named C4D Animation Take, covering frames 0 to 270.
		body.AddComponent<Animation>().AddClip(new AnimationClip(), "C4D Animation Take", 0, 270);
		body.AddComponent<EnemyType>().index = index;
		body.AddComponent<Animator>();
		// Two face controllers are given to imageSetter.
		body.AddComponent<imageSetter>().FaceAnimators = new[] { new RuntimeAnimatorController(), new RuntimeAnimatorController() };
		Sound("Flame", trigger);
		return trigger;
	}

	static GameObject Orbs()
	{
		// The group is tagged CollectiblePrefabs and built inactive for the pool.
		GameObject orbs = Obj("Orbs", null, "CollectiblePrefabs", false);
		orbs.AddComponent<BoxCollider>();
		orbs.AddComponent<CollectiblePrefabChange>();
		orbs.AddComponent<CollectibleEnabler>();
		orbs.AddComponent<DisableCollectibleEffects>();
		for (int i = 0; i < 3; i++)
		{
			GameObject orb = Obj("Orb", orbs, "Collectibles");
			// The three orbs line up 2 units apart on z, at 0, 2 and 4, each tagged Collectibles
			// with a Glow child.
			orb.transform.localPosition = new Vector3(0, 0, 2 * i);
			orb.AddComponent<BoxCollider>();
			orb.AddComponent<CollectOrbs>();
			Obj("Glow", orb).AddComponent<ParticleRenderer>();
		}
		return orbs;
	}
}
