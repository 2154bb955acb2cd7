/*
 * Load clears the engine, saves the coin total and builds every object the scripts use, wiring the
 * inspector fields while the engine's building flag holds back Awake and OnEnable; a single Sync
 * afterwards wakes whatever is active in hierarchy. Objects created inactive, such as the menu,
 * the world selection, the level selection and the popups, wake only when some call activates
 * them, and the same goes for anything parented under them. The Make helpers create and parent
 * objects, and the public fields hand the main components to Program. Sprites and items are named
 * from a base and a 1-based number, which is what Program prints.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scene built in code, as the scene file would give it: each object and component that
/// the scripts use, with the inspector values they read. Sprites are blank placeholders.
/// </summary>
public class Scene
{
	/// <summary>Starts the game afresh with the player's saved coins.</summary>
	public static Scene Load(int coins)
	{
		// Reset empties PlayerPrefs, so the coins must be saved after it; swapping these two lines
		// would start the game with 0 coins.
		Engine.Reset();
		PlayerPrefs.SetInt("totalCoins", coins);
		Scene scene = new Scene();
		// Build runs with Sync suppressed, so no script wakes while its fields are still unset.
		Engine.LoadScene(scene.Build);
		return scene;
	}

	private void Build()
	{
		// The Camera constructor sets Camera.main, which Program reads for the camera's position.
		Scene.Make("Main Camera").AddComponent<Camera>();
		this.ads = Scene.Make<AdManager>("AdManager");
		this.moreGames = Scene.Make<Moregamesbtn>("MoreGames");
		SoundManager sound = Scene.Make<SoundManager>("SoundManager");
		sound.source1 = sound.gameObject.AddComponent<AudioSource>();
		// PlaySource1Clip indexes this array, so only clip numbers 0 (tap) and 1 (bikeTurn) are
		// valid.
		sound.clips = new AudioClip[] { new AudioClip { name = "tap" }, new AudioClip { name = "bikeTurn" } };
		Scene.Make<CoinsStatus>("Coins").coinsTxt = Scene.Make<Text>("CoinsText");
		Scene.Make<BackNavController>("BackNav");
		Scene.Make<LevelParser>("LevelParser");
		this.menu = Scene.Make<Menu_BikeMaster>("MainMenu", null, false);
		this.worlds = Scene.Make<SelectWorld_BM>("WorldSelection", null, false);

		this.levelSelection = Scene.Make<LevelSelection_BikeMaster>("LevelSelection", null, false);
		// BS_Menu is active, so BS_Menu.Obj is set at load even though the level selection it
		// shows starts hidden.
		Scene.Make<BS_Menu>("BS_Menu").levelSelection = this.levelSelection;
		// Because they are parented under the inactive level selection, the creator and its three
		// buttons stay asleep until ShowLevels activates it.
		LevelButtonsCreator_BM creator = Scene.Make<LevelButtonsCreator_BM>("LevelButtons", this.levelSelection.transform);
		creator._sprits = Scene.Sprites("level", 3);
		Transform focus = Scene.Make("FocusPoint").transform;
		this.levelButtons = new LevelSObject[3];
		// This makes three buttons, Level1 to Level3, at x 0, 10 and 20, each scaled 8.1 and
		// sharing one focus point at the origin; only Level1 has isLock 0, col1 is white and col2
		// is grey.
		for (int i = 0; i < 3; i++)
		{
			LevelSObject button = this.levelButtons[i] = Scene.Make<LevelSObject>("Level" + (i + 1), creator.transform);
			button.transform.position = new Vector3(10f * i, 0f, 0f);
			button.transform.localScale = Vector3.one * 8.1f;
			button.objToCheck = focus;
			button.lvlNumber = button.gameObject.AddComponent<TextMesh>();
			button.lvlNumber.text = (i + 1).ToString();
			button.skin = button.gameObject.AddComponent<SpriteRenderer>();
			button.levelsBtnCreatorRef = creator;
			button.isLock = i == 0 ? 0 : 1;
			button.col1 = new Color(1f, 1f, 1f);
			button.col2 = new Color(0.5f, 0.5f, 0.5f);
		}

		this.model = Scene.Make<BikeUpgrade_Menu>("BikeModel");
		// Objects leaves only the first of each ten items active, which matches BikeUpgrade_Menu's
		// starting item 1.
		this.model.bikes = Scene.Objects("Bike", 10);
		this.model.jackets = Scene.Objects("Jersey", 10);
		this.model.helmets = Scene.Objects("Helmet", 10);
		this.model.pants = Scene.Objects("Pants", 10);

		this.page = Scene.Make<UpgradePage_BikeMaster>("UpgradePage");
		// The page and the shop share one GameObject with a Collider, which Program finds through
		// page.gameObject.GetComponent<Collider>().
		this.shop = this.page.gameObject.AddComponent<UpgradeController_BM>();
		this.page.gameObject.AddComponent<Collider>();
		this.page.upgradeCtrScriptRef = this.shop;
		this.page.lvlSelctionScript = this.levelSelection;
		this.page.menuScriptRef = this.menu;
		// Each camera mark is a position plus a pitch about x, built by Spot.
		this.page.upgradeCamPos = Scene.Spot("UpgradeCamPos", 0f, 2f, -8f, 10f);
		this.page.trouserCamPos = Scene.Spot("JerseyCamPos", 0f, 3f, -3f, 15f);
		this.page.helmetPos = Scene.Spot("HelmetCamPos", 0f, 4f, -2f, 20f);
		this.page.pantCamPos = Scene.Spot("PantsCamPos", 0f, 1f, -3f, 5f);
		this.page.bikeObjectRef = this.model.gameObject;
		this.page.set1 = Scene.Make("Set1");
		this.page.set2 = Scene.Make("Set2", null, false);
		this.page.bikeUpgradeEffect = Scene.Make("BikeEffect", null, false);
		this.page.backbtn = Scene.Make("BackButton");
		this.page.coinsbtn = Scene.Make("CoinsButton");
		this.page.UnlockAllBikesObj = Scene.Make("UnlockAllButton", null, false);

		this.shop.bikeUpgradeRef = this.model;
		this.shop.upgradePageRef = this.page;
		// Buttons gives each button its own Image, so the tabs, the item buttons and the play
		// button each have an overrideSprite to set.
		this.shop.buttons = Scene.Buttons("Tab", 5);
		this.shop.typeButtons = Scene.Buttons("Item", 10);
		this.shop.playButton = Scene.Buttons("Play", 1)[0];
		this.shop.plyButtonsSkins = Scene.Sprites("play", 2);
		this.shop.itemPriceTxt = Scene.Make<Text>("Price");
		this.shop.itemPriceTxt2 = Scene.Make<Text>("Price2");
		this.shop.Buy_text = Scene.Make<Text>("BuyText");
		this.shop._NameTxt = Scene.Make<Text>("Name");
		this.shop.bikeDetails = Scene.Make("BikeDetails");
		this.shop.coinImg = Scene.Make("CoinImage");
		this.shop.BuyAlert = Scene.Make("BuyAlert", null, false);
		this.shop.Specifications = Scene.Make("Specifications");
		this.shop.specsArray = new Image[] { Scene.Make<Image>("Spec1"), Scene.Make<Image>("Spec2"), Scene.Make<Image>("Spec3") };
		this.shop.specsSkins = Scene.Sprites("specs", 5);
		this.shop.Upg_play = Scene.Make("UpgradePlay");
		this.shop.scroll = Scene.Make<Scrollbar>("ItemsScroll");
		this.shop.buttonSkins = new UpgradeController_BM.TypeSkins[5];
		this.shop.priceDetailsList = new UpgradeController_BM.PricesDetals[5];
		for (int i = 0; i < 5; i++)
		{
			// There are five categories of ten sprites each, named category0_item1 through
			// category4_item10: the category part counts from 0 and the item part from 1.
			this.shop.buttonSkins[i] = new UpgradeController_BM.TypeSkins { skins = Scene.Sprites("category" + i + "_item", 10) };
			this.shop.priceDetailsList[i] = new UpgradeController_BM.PricesDetals();
		}
		this.shop.buybtnkk = Scene.Make("BuyButton");
		this.shop.nxtBtn = Scene.Make("Next");
		this.shop.PrevBtn = Scene.Make("Prev");
		this.shop.powerimg = Scene.Make<Image>("Power");
		this.shop.controlsimg = Scene.Make<Image>("Controls");
		this.shop.gripimg = Scene.Make<Image>("Grip");
		// Each array holds ten values, one per item, all between 0.2 and 1.
		this.shop.powerarr = new float[] { 0.3f, 0.35f, 0.4f, 0.5f, 0.55f, 0.6f, 0.7f, 0.8f, 0.9f, 1f };
		this.shop.controlarr = new float[] { 0.4f, 0.4f, 0.45f, 0.5f, 0.6f, 0.6f, 0.7f, 0.75f, 0.85f, 0.95f };
		this.shop.griparr = new float[] { 0.2f, 0.3f, 0.4f, 0.4f, 0.5f, 0.6f, 0.65f, 0.7f, 0.8f, 0.9f };

		this.loader = Scene.Make<loading>("LoadingScreen");
		this.loader.progressTxt = Scene.Make<Text>("ProgressText");
		this.loader.LoadingBar = Scene.Make<Image>("LoadingBar");

		this.userLevels = Scene.Make<UserLevels_BM>("UserLevels");
		this.userLevels.menuScriptRef = this.menu;
		this.userLevels.woldselectionRef = this.worlds;
		// The popup starts hidden, so its child buttons stay inactive in hierarchy until it is
		// shown.
		Transform pop = (this.userLevels.userLevelsPop = Scene.Make("UserLevelsPop", null, false)).transform;
		this.userLevels.objectsType1 = new GameObject[] { Scene.Make("Title", pop) };
		this.userLevels.objectsType2 = new GameObject[] { Scene.Make("CreatedButton", pop), Scene.Make("DownloadedButton", pop) };
		this.userLevels.objectsType3 = new GameObject[] { Scene.Make("MenuButton", pop) };
		this.userLevels.createPop1 = Scene.Make("CreatedLevelsPop", null, false);
		this.userLevels.createPop2 = Scene.Make("CreateLevelPop", null, false);
		this.userLevels.downloadPop = Scene.Make("DownloadedLevelsPop", null, false);
		this.userLevels.scroll = Scene.Make<Scrollbar>("CreatedScroll");
		this.userLevels.scroll2 = Scene.Make<Scrollbar>("DownloadedScroll");
		// Each list sits under a hidden popup. The created list holds one level and the downloaded
		// list holds two, so with three entries each, ShowLevels hides the third downloaded entry
		// and the last two created ones.
		this.created = this.userLevels.userCreatedLvlsScriptRef = Scene.Make<SlidercreatelvlControlHorizontal>("CreatedList", this.userLevels.createPop1.transform);
		this.created.entries = Scene.Entries(this.created.transform);
		this.created.levels.Add(new LVO { levelname = "MY1", uname = "me", played = 0 });
		this.downloaded = Scene.Make<SliderControlHorizontal>("DownloadedList", this.userLevels.downloadPop.transform);
		this.downloaded.entries = Scene.Entries(this.downloaded.transform);
		this.downloaded.levels.Add(new LVO { levelname = "DL7", uname = "ana", played = 42 });
		this.downloaded.levels.Add(new LVO { levelname = "DL8", uname = "tom", played = 5 });
	}

	private static GameObject Make(string name, Transform parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		// The parent is a plain field, and it is set before SetActive so that the Sync that
		// SetActive runs outside Build already sees the parent's state.
		go.transform.parent = parent;
		go.SetActive(active);
		return go;
	}

	private static T Make<T>(string name, Transform parent = null, bool active = true) where T : Component, new()
	{
		// T needs a parameterless constructor, because AddComponent creates it with new.
		return Scene.Make(name, parent, active).AddComponent<T>();
	}

	private static Transform Spot(string name, float x, float y, float z, float pitch)
	{
		Transform spot = Scene.Make(name).transform;
		spot.position = new Vector3(x, y, z);
		spot.rotation = new Quaternion { eulerAngles = new Vector3(pitch, 0f, 0f) };
		return spot;
	}

	private static Sprite[] Sprites(string name, int count)
	{
		Sprite[] sprites = new Sprite[count];
		for (int i = 0; i < count; i++)
		{
			sprites[i] = new Sprite { name = name + (i + 1) };
		}
		return sprites;
	}

	private static GameObject[] Objects(string name, int count)
	{
		GameObject[] objects = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			// Only index 0 is created active; the names run from name1 to nameN.
			objects[i] = Scene.Make(name + (i + 1), null, i == 0);
		}
		return objects;
	}

	private static Button[] Buttons(string name, int count)
	{
		Button[] buttons = new Button[count];
		for (int i = 0; i < count; i++)
		{
			buttons[i] = Scene.Make<Button>(name + (i + 1));
			buttons[i].image = buttons[i].gameObject.AddComponent<Image>();
		}
		return buttons;
	}

	private static UserLevel_BM[] Entries(Transform list)
	{
		UserLevel_BM[] entries = new UserLevel_BM[3];
		for (int i = 0; i < 3; i++)
		{
			entries[i] = Scene.Make<UserLevel_BM>(list.name + "Entry" + (i + 1), list);
			// The three Text components share one GameObject, so GetComponent<Text>() there would
			// find only Code, the first one added; the fields keep them apart.
			entries[i].Code = entries[i].gameObject.AddComponent<Text>();
			entries[i].Name = entries[i].gameObject.AddComponent<Text>();
			entries[i].totalPlays = entries[i].gameObject.AddComponent<Text>();
			entries[i].tick = Scene.Make("Tick", entries[i].transform, false);
		}
		return entries;
	}

	public AdManager ads;

	public Moregamesbtn moreGames;

	public Menu_BikeMaster menu;

	public SelectWorld_BM worlds;

	public LevelSelection_BikeMaster levelSelection;

	public LevelSObject[] levelButtons;

	public BikeUpgrade_Menu model;

	public UpgradePage_BikeMaster page;

	public UpgradeController_BM shop;

	public loading loader;

	public UserLevels_BM userLevels;

	public SlidercreatelvlControlHorizontal created;

	public SliderControlHorizontal downloaded;
}
