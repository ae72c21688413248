using UnityEngine;

/// <summary>
/// Builds the play scene as the Unity editor scene holds it: the objects, the inspector values and
/// the prefabs. Art and sounds are blank placeholders.
/// </summary>
public class PlayScene
{
	public static readonly string[] Rewards = { "Giant", "Shower", "Cloud", "Xp15", "Xp30", "Xp45", "Wall", "Shake" };

	public GameObject _coinsParent;
	public TotalCoins _totalCoins;
	public StarShowOnGUI _stars;
	public CoinsAndTrigger _coinsAndTrigger;
	public LevelManagement _levelManagement;
	public LevelbarShow _levelBar;
	public CreateObjectAtDozer _dozer;
	public GameObject _tapHere;
	public GameObject[] _levelUpPopUps = new GameObject[8];

	public static GameObject Make(string name, Vector3 position, Vector3 scale, GameObject parent)
	{
		var go = new GameObject(name);
		go.transform.position = position;
		go.transform.localScale = scale;
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	public static GameObject Make(string name) { return Make(name, Vector3.zero, Vector3.one, null); }

	public static GameObject Prefab(string name) { return Host.Prefab(Make(name)); }

	public static GameObject Sound(string name)
	{
		GameObject sound = Make(name);
		sound.AddComponent<Destroy>()._timeInterval = 1f;
		return Host.Prefab(sound);
	}

	public static GameObject Camera()
	{
		GameObject camera = Make("Main Camera", new Vector3(0, 0, -10), Vector3.one, null);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>().orthographicSize = 5;
		return camera;
	}

	/// <summary>Taps the screen point where the camera shows world x, y.</summary>
	public static void TapAt(float x, float y)
	{
		Host.Tap((x / 15f + 0.5f) * Screen.width, (y / 10f + 0.5f) * Screen.height);
	}

	/// <summary>Taps the ok button of the open reward screen once it has settled.</summary>
	public static void ChooseReward()
	{
		Host.Run(0.1f);
		TapAt(0, -3);
		Host.Step();
	}

	public static PlayScene Build()
	{
		var scene = new PlayScene();
		Camera();
		GameObject wall = Make("Wall", Vector3.zero, new Vector3(6, 4, 0.1f), null);
		wall.tag = "wall";
		wall.AddComponent<BoxCollider>();

		scene._coinsParent = Make("ListOfAllCoins");
		ListOfCoins coinList = scene._coinsParent.AddComponent<ListOfCoins>();

		GameObject totalCoins = Make("Total Coins");
		scene._totalCoins = totalCoins.AddComponent<TotalCoins>();
		scene._totalCoins._totalCoinsRest = 50;
		scene._totalCoins._offlineCoinGeneration = totalCoins.AddComponent<OfflineCoinGeneration>();

		GameObject stars = Make("Stars");
		scene._stars = stars.AddComponent<StarShowOnGUI>();
		scene._stars._noOfStarValue = 4;
		scene._stars.timeInterval = 1f;
		scene._stars._noOfStar = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			scene._stars._noOfStar[i] = Make("Star" + i, Vector3.zero, Vector3.one, stars);
			scene._stars._noOfStar[i].AddComponent<GUITexture>().enabled = i == 0;
		}

		GameObject levelControls = Make("LevelControls");
		LevelManagement level = scene._levelManagement = levelControls.AddComponent<LevelManagement>();
		level._levelNoCount = Make("Level No").AddComponent<GUIText>();
		level._levelIncresePopUp = Sound("Level Up").transform;
		level._levelUpSound = Sound("Level Up Sound");
		level._totalCoinManage = scene._totalCoins;
		Transform[] rewardPrefabs = new Transform[8];
		for (int i = 0; i < 8; i++)
		{
			rewardPrefabs[i] = Prefab(Rewards[i] + " Reward").transform;
			rewardPrefabs[i].gameObject.tag = "specialCoins";
		}
		for (int i = 0; i < 8; i++)
		{
			GameObject popUp = Make("LevelUp " + Rewards[i], new Vector3(0, 0, -2), Vector3.one, null);
			ScreenForLevelUp screen = popUp.AddComponent<ScreenForLevelUp>();
			screen._giant = rewardPrefabs[0].gameObject;
			screen._shower = rewardPrefabs[1].gameObject;
			screen._cloud = rewardPrefabs[2].gameObject;
			screen._xp15 = rewardPrefabs[3].gameObject;
			screen._xp30 = rewardPrefabs[4].gameObject;
			screen._xp45 = rewardPrefabs[5].gameObject;
			screen._wall = rewardPrefabs[6].gameObject;
			screen._shake = rewardPrefabs[7].gameObject;
			GameObject ok = Make("ok" + Rewards[i], new Vector3(0, -3, -2), new Vector3(2, 1, 0.1f), popUp);
			ok.AddComponent<BoxCollider>();
			ok.AddComponent<GUIItemButton>();
			scene._levelUpPopUps[i] = Host.Prefab(popUp);
		}
		level._levelUpPopUpGointCoins = scene._levelUpPopUps[0];
		level._levelUpPopUpShowerCoins = scene._levelUpPopUps[1];
		level._levelUpPopUpCloudCoins = scene._levelUpPopUps[2];
		level._levelUpPopUpXp15 = scene._levelUpPopUps[3];
		level._levelUpPopUpXp30 = scene._levelUpPopUps[4];
		level._levelUpPopUpXp45 = scene._levelUpPopUps[5];
		level._levelUppopUpWall = scene._levelUpPopUps[6];
		level._levelUpPopUpShake = scene._levelUpPopUps[7];

		Achievment achievment = level._achievment = Make("Achievment").AddComponent<Achievment>();
		achievment._page = Achievment.Page.MAIN;
		achievment._levelManage = level;
		achievment._totalCoinsScript = scene._totalCoins;
		achievment._offlineConinGenerationManage = Prefab("CoinGenerationCheck");
		achievment._offlineConinGenerationManage.AddComponent<CoinGenerationCheck>();

		scene._tapHere = Make("Tap Here");
		GameObject coin = Prefab("Coin");
		coin.AddComponent<Renderer>();
		CoinsAndTrigger coins = scene._coinsAndTrigger = Make("CoinsAndTriggerContols").AddComponent<CoinsAndTrigger>();
		coins._activeCoins = scene._stars;
		coins._coin = coin.transform;
		coins._coinParent = scene._coinsParent.transform;
		coins._tCoinsParent = scene._coinsParent.transform;
		coins._parentCoins = scene._coinsParent;
		coins._coinList = coinList;
		coins._camera = GameObject.Find("Main Camera").transform;
		coins._levelmanage = level;
		coins._tabHere = scene._tapHere.transform;
		coins._coinOverPopUp = Prefab("Coins Over PopUp").transform;
		coins._coinOverTransparent = Prefab("Coins Over Transparent").transform;
		coins._coinAddedAudio = Sound("Coin Added Sound");

		GameObject levelBar = Make("Level Bar");
		scene._levelBar = levelBar.AddComponent<LevelbarShow>();
		scene._levelBar._levelUpBar = Make("Bar", new Vector3(0, 4.5f, 0), new Vector3(4, 0.3f, 1), levelBar).transform;
		scene._levelBar._levelScoreCoins = Make("Level Score").AddComponent<GUIText>();

		scene._dozer = Make("Dozer").AddComponent<CreateObjectAtDozer>();
		scene._dozer._parent = scene._coinsParent.transform;
		scene._dozer._levelManage = level;
		scene._dozer._coinForIpad = Prefab("Coin For Ipad").transform;
		scene._dozer._coinXp15 = Prefab("Xp15 Coin").transform;
		scene._dozer._coinXp30 = Prefab("Xp30 Coin").transform;
		scene._dozer._coinXp45 = Prefab("Xp45 Coin").transform;
		scene._dozer._coinBucket = Prefab("Bucket Coin").transform;
		scene._dozer._coinCloud = Prefab("Cloud Coin").transform;
		scene._dozer._coinWall = Prefab("Wall Coin").transform;
		scene._dozer._coinBig = Prefab("Big Coin").transform;
		scene._dozer._coinShower = Prefab("Shower Coin").transform;
		scene._dozer._coinShake = Prefab("Shake Coin").transform;
		scene._dozer._coinStar = Prefab("Star Coin").transform;
		scene._dozer._coinGc = Prefab("Gc Coin").transform;

		DetroyTime cleanup = Make("Coin Cleanup").AddComponent<DetroyTime>();
		cleanup._gCoinsParent = scene._coinsParent;
		cleanup.coinMinPositionAtDestroy = -1f;
		return scene;
	}

	/// <summary>The level-up reward screen that is open, or null.</summary>
	public GameObject OpenRewardScreen()
	{
		foreach (string reward in Rewards)
		{
			GameObject screen = GameObject.Find("LevelUp " + reward + "(Clone)");
			if (screen != null) return screen;
		}
		return null;
	}
}
