/*
 * Menu tests build each menu screen by hand from named objects, prefabs made with PlayScene.Prefab
 * and game scripts. They then drive it with Host frames, taps and held keys, and check
 * PlayerPrefs, active flags, GUI text, clone counts and requests. Items made by AddItems sit one
 * unit apart in a row from x -4, and TapItem taps the matching spot, so an index picks an item.
 * Counts of Click(Clone) show how many taps made a click sound.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Order matters: TapItem picks an item by its place here, and the last name is one the page is
	/// not expected to handle.
	/// </summary>
	static readonly string[] OptionItems = { "OnSound", "OffSound", "OnFX", "OffFX", "back from option", "back from optionLevel", "player stats", "Unknown" };

	static void AddItems(GameObject page, string[] names)
	{
		for (int i = 0; i < names.Length; i++)
		{
			// Item i sits at x i - 4 and is 0.9 wide, leaving a gap so a tap at an item's x hits
			// only that item.
			GameObject item = PlayScene.Make(names[i], new Vector3(i - 4, 0, 0), new Vector3(0.9f, 0.9f, 0.1f), page);
			item.AddComponent<BoxCollider>();
			item.AddComponent<GUIItemButton>();
		}
	}

	static void TapItem(int index) { PlayScene.TapAt(index - 4, 0); }

	/// <summary>
	/// Fields are set on the prefab page before it is instantiated, so the clone gets them through
	/// Instantiate's field copy, with references to objects outside the page left pointing at those
	/// objects; the clone's component, not the prefab's, is returned.
	/// </summary>
	static OptionPageManage OptionPage(int level, int gameState)
	{
		Launch.Fresh();
		Host.LoadLevel(level);
		PlayScene.Camera();
		GameHandler handler = Launch.Make("Game Handler", 0, 0, 0).AddComponent<GameHandler>();
		handler._first = Launch.Make("Start Element", 0, 0, 0).transform;
		handler._gameState = gameState;
		Launch.Make("Circle", 0, 0, 0).AddComponent<GuiRotate>()._loadLevelImage = GuiRotate.CanRotate.OFF;
		foreach (string name in new[] { "ScreenManager Option", "ScreenManager OptionLevel", "Option PageLevel" })
			Object.Instantiate(PlayScene.Prefab(name));
		GameObject page = PlayScene.Prefab("Option Page");
		OptionPageManage options = page.AddComponent<OptionPageManage>();
		AddItems(page, OptionItems);
		options._soundOn = Launch.Make("Sound On", 0, 0, 5).transform;
		options._soundOff = Launch.Make("Sound Off", 0, 0, 5).transform;
		options._fxOn = Launch.Make("Fx On", 0, 0, 5).transform;
		options._fxOff = Launch.Make("Fx Off", 0, 0, 5).transform;
		options._mainPageScreen = PlayScene.Prefab("Main Page").transform;
		options._statsPageScreen = PlayScene.Prefab("Stats Page").transform;
		options._pauseImage = PlayScene.Prefab("Pause Image").transform;
		options._bgForStatsPage = PlayScene.Prefab("BgForStatsPage").transform;
		options._clickSound = PlayScene.Prefab("Click");
		options = ((GameObject)Object.Instantiate(page)).GetComponent<OptionPageManage>();
		return options;
	}

	[Fact]
	public void TheLoadingBarGrowsLevelOneLoadsOnceInItsWindowAndTheScreenGoes()
	{
		Launch.Fresh();
		Host.RegisterLevel(1, () => Launch.Make("Level One", 0, 0, 0));
		LoadingScreen loading = Launch.Make("Loading", 0, 0, 0).AddComponent<LoadingScreen>();
		loading.loadTime = 8;
		loading.loadingBarWidth = 100;
		loading.loadingBar = new Texture2D(1, 1);
		float width = 0, loadedAt = -1;
		// Each frame the second drawn item, the loading bar, must not shrink; the first frame in
		// which Level One exists is taken as the load time.
		while (Time.time < 7.9f)
		{
			Host.Step();
			Assert.True(Host.Drawing[1].rect.width >= width);
			width = Host.Drawing[1].rect.width;
			if (loadedAt < 0 && Host.Count("Level One") == 1) loadedAt = Time.time;
		}
		// Expected width is elapsed time over the 8 second load, times the 100 bar width, times
		// 480/426: near 7.9 seconds, 7.9 / 8 × 100 × 480 / 426 ≈ 111.3, compared to whole units.
		Assert.Equal(Time.time / 8 * 100 * 480 / 426, width, 0);
		Assert.InRange(loadedAt, 2f, 7f);
		Assert.Equal(1, Launch.Requests(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, null));
		// 0.2 more seconds pass the 8 second load; the loading script must then be gone and Level
		// One still loaded only once.
		Host.Run(0.2f);
		Assert.True(loading == null);
		Assert.Equal(1, Host.Count("Level One"));
	}

	[Fact]
	public void TheMainMenuShowsTheScreenOfTheLevelThePlayerCameFrom()
	{
		foreach (int came in new[] { 0, 2, 3, 4 })
		{
			Launch.Fresh();
			PlayerPrefs.SetInt("valueOfLevelCome", came);
			LoadScreen menu = Launch.Make("Menu", 0, 0, 0).AddComponent<LoadScreen>();
			var screens = new[] { menu._screen1 = Launch.Make("Screen1", 0, 0, 0).transform, menu._screen2 = Launch.Make("Screen2", 0, 0, 0).transform, menu._screen3 = Launch.Make("Screen3", 0, 0, 0).transform };
			foreach (Transform screen in screens) screen.gameObject.SetActive(false);
			Host.Step();
			// A saved 0 shows the first screen and 2 or 3 show the second or third; 4 shows none
			// but keeps all three. Other screens may be destroyed, so a missing screen counts as
			// hidden.
			int shown = came == 0 ? 0 : came - 1;
			for (int i = 0; i < 3; i++)
			{
				if (came == 4) Assert.False(screens[i] == null || screens[i].gameObject.activeSelf);
				else Assert.Equal(i == shown, screens[i] != null && screens[i].gameObject.activeSelf);
			}
		}
	}

	[Fact]
	public void TheSoundAndFxItemsStoreTheSettingAndTheIconsAndVolumeFollow()
	{
		// 0.1 seconds lets the page settle so taps count; OnSound and OnFX are expected to save 1
		// for both, mute the listener and show the off icons, and OffSound and OffFX to undo it,
		// with one click per tap.
		OptionPageManage options = OptionPage(0, 2);
		Host.Run(0.1f);
		Assert.True(options._soundOn.gameObject.activeSelf && options._fxOn.gameObject.activeSelf);
		TapItem(0);
		TapItem(2);
		Host.Step();
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal(1, PlayerPrefs.GetInt("fx"));
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(options._soundOff.gameObject.activeSelf && !options._soundOn.gameObject.activeSelf);
		Assert.True(options._fxOff.gameObject.activeSelf && !options._fxOn.gameObject.activeSelf);
		TapItem(1);
		TapItem(3);
		Host.Step();
		Assert.Equal(0, PlayerPrefs.GetInt("sound") + PlayerPrefs.GetInt("fx"));
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(options._soundOn.gameObject.activeSelf && options._fxOn.gameObject.activeSelf);
		Assert.Equal(4, Host.Count("Click(Clone)"));
	}

	[Fact]
	public void TheBackStatsAndLevelItemsSwapThePages()
	{
		OptionPageManage options = OptionPage(0, 2);
		Host.Run(0.1f);
		// Back from option is expected to turn the circle's rotation on, destroy the option page
		// and its screen manager and show the main page.
		TapItem(4);
		Host.Step();
		Assert.Equal(GuiRotate.CanRotate.ON, GameObject.Find("Circle").GetComponent<GuiRotate>()._loadLevelImage);
		Assert.True(options == null);
		Assert.Null(GameObject.Find("ScreenManager Option(Clone)"));
		Assert.NotNull(GameObject.Find("Main Page(Clone)"));

		options = OptionPage(0, 2);
		Host.Run(0.1f);
		TapItem(6);
		Host.Step();
		Assert.True(options == null);
		Assert.Equal(0.5f, GameObject.Find("BgForStatsPage(Clone)").transform.position.x);
		Assert.NotNull(GameObject.Find("Stats Page(Clone)"));

		// The level variant needs level 1 and game state 4; back from optionLevel replaces the
		// level option page and its screen manager with the pause image.
		options = OptionPage(1, 4);
		Host.Run(0.1f);
		TapItem(5);
		Host.Step();
		Assert.Null(GameObject.Find("Option PageLevel(Clone)"));
		Assert.Null(GameObject.Find("ScreenManager OptionLevel(Clone)"));
		Assert.NotNull(GameObject.Find("Pause Image(Clone)"));
	}

	[Fact]
	public void ATapBeforeThePageSettlesOrOnAnUnknownItemChangesNothingButTheClick()
	{
		OptionPageManage options = OptionPage(0, 2);
		// A tap in the first frame, before the page settles, gives no click and no change; a tap
		// on the unknown item gives only the click.
		TapItem(0);
		Host.Step();
		Assert.Equal(0, Host.Count("Click(Clone)"));
		TapItem(7);
		Host.Step();
		Assert.Equal(1, Host.Count("Click(Clone)"));
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.False(options == null);
		Assert.Equal(GuiRotate.CanRotate.OFF, GameObject.Find("Circle").GetComponent<GuiRotate>()._loadLevelImage);
		Assert.Null(GameObject.Find("Main Page(Clone)"));
	}

	[Fact]
	public void EscapeGoesBackInTheMenuQuitsAfterTheIntervalAndHidesTheLevelOptions()
	{
		// Escape in game state 2 after 0.5 seconds is expected to go back to state 1, record the
		// time since the level loaded and show the main page.
		OptionPageManage options = OptionPage(0, 2);
		Host.Run(0.5f);
		Host.Hold(KeyCode.Escape);
		Host.Step();
		GameHandler handler = GameObject.Find("Game Handler").GetComponent<GameHandler>();
		Assert.Equal(1, handler._gameState);
		Assert.Equal(Time.timeSinceLevelLoad, handler._time);
		Assert.NotNull(GameObject.Find("Main Page(Clone)"));

		// In state 1 a held Escape quits between 1.9 and 2.1 seconds.
		OptionPage(0, 1);
		Host.Hold(KeyCode.Escape);
		Host.Run(1.9f);
		Assert.False(Host.HasQuit);
		Host.Run(0.2f);
		Assert.True(Host.HasQuit);

		// On level 1 in state 4, Escape is expected to hide the level options and show the pause
		// image within 0.1 seconds; on levels 2 and 3 in state 1, only after the same 1.9 to 2.1
		// second wait.
		foreach (int level in new[] { 1, 2, 3 })
		{
			OptionPage(level, level == 1 ? 4 : 1);
			Host.Hold(KeyCode.Escape);
			if (level != 1)
			{
				Host.Run(1.9f);
				Assert.Equal(1, GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState);
				Assert.NotNull(GameObject.Find("Option PageLevel(Clone)"));
				Assert.Equal(0, Host.Count("Pause Image(Clone)"));
			}
			Host.Run(level == 1 ? 0.1f : 0.2f);
			Assert.Equal(2, GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState);
			Assert.Null(GameObject.Find("Option PageLevel(Clone)"));
			Assert.Equal(1, Host.Count("Pause Image(Clone)"));
		}
	}

	[Fact]
	public void TheStatsZonesSwapPagesThroughTheScreenManagerAndShowTheirValues()
	{
		// With 42 inserted coins, level 3 and no upgrades saved, the first zone is expected to
		// read 42, 3, 30, 40 and an empty offline label.
		Launch.Fresh();
		PlayerPrefs.SetInt("thatTimecoinInserted", 42);
		PlayerPrefs.SetInt("levelCount", 3);
		PlayScene.Camera();
		Launch.Make("Circle", 0, 0, 0).AddComponent<GuiRotate>()._loadLevelImage = GuiRotate.CanRotate.OFF;
		Object.Instantiate(PlayScene.Prefab("BgForStatsPage"));
		ScreenManager manager = ((GameObject)Object.Instantiate(PlayScene.Prefab("ScreenManagerForStats"))).AddComponent<ScreenManager>();
		manager._screens = new GameObject[3];
		GameObject mainPage = PlayScene.Prefab("Main Page"), click = PlayScene.Prefab("Click");
		for (int zone = 0; zone < 3; zone++)
		{
			GameObject page = PlayScene.Prefab("stats " + (zone + 1));
			StatsZoneGUIManager stats = page.AddComponent<StatsZoneGUIManager>();
			stats._statsZone = (StatsZoneGUIManager.Stats)zone;
			stats._mainpage = mainPage.transform;
			stats._clickSound = click;
			// Every public GUIText field gets a label named after the field and made under the
			// page, so a clone of the page refers to its own labels.
			foreach (System.Reflection.FieldInfo f in typeof(StatsZoneGUIManager).GetFields())
				if (f.FieldType == typeof(GUIText)) f.SetValue(stats, PlayScene.Make(f.Name, Vector3.zero, Vector3.one, page).AddComponent<GUIText>());
			AddItems(page, new[] { "zone1", "zone2", "zone3", "backFromStats" });
			manager._screens[zone] = page;
		}
		manager.LoadScreen("stats 1");
		Host.Run(0.1f);
		StatsZoneGUIManager first = manager._currentScreen.GetComponent<StatsZoneGUIManager>();
		Assert.Equal("42", first._coinCollected.text);
		Assert.Equal("3", first._currentLevel.text);
		Assert.Equal("30", first._onlineTimeForCoinGeneration.text);
		Assert.Equal("40", first._coinlimit.text);
		Assert.Equal(string.Empty, first._offlineTimeForCoinGeneration.text);

		// Tapping zones 2, 3 and then 1 must each leave exactly one stats page clone, the tapped
		// one, and the first page clone ends up destroyed.
		foreach (int zone in new[] { 2, 3, 1 })
		{
			TapItem(zone - 1);
			Host.Run(0.1f);
			for (int page = 1; page <= 3; page++)
				Assert.Equal(page == zone ? 1 : 0, Host.Count("stats " + page + "(Clone)"));
			StatsZoneGUIManager shown = GameObject.Find("stats " + zone + "(Clone)").GetComponent<StatsZoneGUIManager>();
			Assert.Equal(zone == 1 ? "3" : "42", shown._currentLevel.text);
			Assert.Equal(zone == 1 ? string.Empty : "42", shown._offlineTimeForCoinGeneration.text);
		}
		Assert.True(first == null);

		// The back item is expected to close the stats page, its screen manager and background,
		// show the main page and turn the circle's rotation on; the three zone taps and this one
		// make four clicks.
		TapItem(3);
		Host.Step();
		Assert.Null(GameObject.Find("stats 1(Clone)"));
		Assert.True(manager == null);
		Assert.Null(GameObject.Find("BgForStatsPage(Clone)"));
		Assert.NotNull(GameObject.Find("Main Page(Clone)"));
		Assert.Equal(GuiRotate.CanRotate.ON, GameObject.Find("Circle").GetComponent<GuiRotate>()._loadLevelImage);
		Assert.Equal(4, Host.Count("Click(Clone)"));
	}

	/// <summary>
	/// Every public GameObject field of LokedUnlokedTheme gets a fresh object; level 0 means no
	/// level key is saved.
	/// </summary>
	static LokedUnlokedTheme Themes(int levelCount, int level)
	{
		Launch.Fresh();
		PlayerPrefs.SetInt("levelCount", levelCount);
		if (level != 0) PlayerPrefs.SetInt("level", level);
		LokedUnlokedTheme themes = Launch.Make("Themes", 0, 0, 0).AddComponent<LokedUnlokedTheme>();
		foreach (System.Reflection.FieldInfo f in typeof(LokedUnlokedTheme).GetFields())
			if (f.FieldType == typeof(GameObject)) f.SetValue(themes, Launch.Make(f.Name, 0, 0, 0));
		Host.Step();
		return themes;
	}

	static bool[] State(LokedUnlokedTheme t)
	{
		return new[] { t._themeUnloked1, t._themeUnloked2, t._themeUnloked3, t._themeLokedGameObject12.activeSelf, t._themeLokedGameObject13.activeSelf, t._themeLokedGameObject22.activeSelf, t._themeLokedGameObject23.activeSelf, t._themeLokedGameObject32.activeSelf, t._themeLokedGameObject33.activeSelf };
	}

	[Fact]
	public void ThemesUnlockAndTheirLocksHideBySavedLevel()
	{
		// Saved level 50 unlocks only the first theme, 55 the first two and hides locks 12, 22 and
		// 32, and 61 or a level key of 1 unlocks all; each Themes call starts fresh, so the banner
		// request counted comes from the last call only.
		Assert.Equal(new[] { true, false, false, true, true, true, true, true, true }, State(Themes(50, 0)));
		Assert.Equal(new[] { true, true, false, false, true, false, true, false, true }, State(Themes(55, 0)));
		Assert.Equal(new[] { true, true, true, false, false, false, false, false, false }, State(Themes(61, 0)));
		Assert.Equal(new[] { true, true, true, false, false, false, false, false, false }, State(Themes(0, 1)));
		Assert.Equal(1, Launch.Requests(eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads, null));
	}

	[Fact]
	public void TheUpgradeLabelsShowTheValuesOfTheSavedLevels()
	{
		// Upgrate1 at 2 is expected to give the online label 26, the same 26 second interval as in
		// the gameplay tests, and Upgrate2 at 4 to give 6; the max label must keep the text set
		// before the frame.
		Launch.Fresh();
		PlayerPrefs.SetInt("Upgrate1", 2);
		PlayerPrefs.SetInt("Upgrate2", 4);
		PlayerPrefs.SetInt("Upgrate3", 5);
		CoingenerationScript upgrades = Launch.Make("Upgrades", 0, 0, 0).AddComponent<CoingenerationScript>();
		upgrades._onlineCoinGeneration = Launch.Make("Online", 0, 0, 0).AddComponent<GUIText>();
		upgrades._offlineCoinGeneration = Launch.Make("Offline", 0, 0, 0).AddComponent<GUIText>();
		upgrades._maxCoinGeneration = Launch.Make("Max", 0, 0, 0).AddComponent<GUIText>();
		upgrades._maxCoinGeneration.text = "scene";
		Host.Step();
		Assert.Equal("26", upgrades._onlineCoinGeneration.text);
		Assert.Equal("6", upgrades._offlineCoinGeneration.text);
		Assert.Equal("scene", upgrades._maxCoinGeneration.text);
	}

	static LevelManagement LevelControls()
	{
		LevelManagement level = Launch.Make("LevelControls", 0, 0, 0).AddComponent<LevelManagement>();
		level._levelNoCount = Launch.Make("Level No", 0, 0, 0).AddComponent<GUIText>();
		Host.Step();
		return level;
	}

	[Fact]
	public void TheResetButtonClearsTheProgressAndLevelsStartAgainFromTheInspector()
	{
		Launch.Fresh();
		// Every key is set to 5 so a reset shows as 0; a tap at (30, 100) must miss the reset, one
		// at (30, 16) must hit it.
		string[] keys = { "levelCount", "totalRestCoin", "thatTimecoinInserted", "targetCoinsInThisLevel", "coinsInthisLevel", "first" };
		foreach (string key in keys) PlayerPrefs.SetInt(key, 5);
		PlayerPrefs.SetFloat("totalcoinsInsertedInThisLevel", 5f);
		Launch.Make("Reset", 0, 0, 0).AddComponent<Reset>();
		Host.Tap(30, 100);
		Assert.Equal(5, PlayerPrefs.GetInt("levelCount"));
		Host.Tap(30, 16);
		foreach (string key in keys) Assert.Equal(0, PlayerPrefs.GetInt(key));
		Assert.Equal(0f, PlayerPrefs.GetFloat("totalcoinsInsertedInThisLevel"));
		// After the reset and a relaunch, a new level control starts at level 1 with a target of
		// 100.
		Host.Relaunch();
		LevelManagement level = LevelControls();
		Assert.Equal(1, level._levelCount);
		Assert.Equal(100, level._targetCoinsInThisLevel);
	}

	[Fact]
	public void ItemCountsAreWrittenEachIntervalAndTheSelectedItemShowsItsCount()
	{
		Launch.Fresh();
		ItemCountsaveData save = Launch.Make("Save", 0, 0, 0).AddComponent<ItemCountsaveData>();
		save._saveDataShowText = new TextMesh[24];
		save._allItemObject = new Transform[24];
		for (int i = 0; i < 24; i++)
		{
			save._saveDataShowText[i] = Launch.Make("Text" + i, 0, 0, 0).AddComponent<TextMesh>();
			save._allItemObject[i] = Launch.Make("Item" + i, 0, 0, 0).transform;
			save._allItemObject[i].gameObject.AddComponent<MaterialsChange>()._noOfThatItem = i;
		}
		// The first write comes by 1.1 seconds; a change to item 5 made then is still unseen at
		// 1.6 seconds and written by 2.2.
		Host.Run(1.1f);
		Assert.Equal("X23", save._saveDataShowText[23].text);
		save._allItemObject[5].GetComponent<MaterialsChange>()._noOfThatItem = 9;
		Host.Run(0.5f);
		Assert.Equal("X5", save._saveDataShowText[5].text);
		Host.Run(0.6f);
		Assert.Equal("X9", save._saveDataShowText[5].text);

		ItemPageControls controls = Launch.Make("Controls", 0, 0, 0).AddComponent<ItemPageControls>();
		controls._selectItemName = "Item5";
		// Items are picked by the name of their parent: Item5 holds item 5, now counted 9, and
		// Group holds items 6 and 7 and is expected to show 7.
		save._allItemObject[5].parent = Launch.Make("Item5", 0, 0, 0).transform;
		Transform group = Launch.Make("Group", 0, 0, 0).transform;
		group.parent = Launch.Make("Shelf", 0, 0, 0).transform;
		save._allItemObject[6].parent = group;
		save._allItemObject[7].parent = group;
		NoOfItem shown = Launch.Make("Shown", 0, 0, 0).AddComponent<NoOfItem>();
		shown._noOfItem = Launch.Make("Count", 0, 0, 0).AddComponent<GUIText>();
		Host.Step();
		Assert.Equal("9", shown._noOfItem.text);
		controls._selectItemName = "Group";
		Host.Step();
		Assert.Equal("7", shown._noOfItem.text);
	}

	[Fact]
	public void TheTutorialClosesUnderThePointerAndTheHintHidesOnceSeen()
	{
		Launch.Fresh();
		PlayScene.Camera();
		GameObject tutorial = Launch.Make("Tutorial", 0, 0, 0);
		tutorial.AddComponent<Tutorials>();
		PlayScene.Make("Tab Image", new Vector3(3, 0, 0), Vector3.one, null).AddComponent<BoxCollider>();
		PlayScene.Make("Other", new Vector3(0, 0, 0), Vector3.one, null).AddComponent<BoxCollider>();
		// The pointer starts over Other at the origin, which must not close the tutorial; moved 96
		// pixels right it is over Tab Image at x 3, and the next frame closes it.
		Host.PointAt(240, 160);
		Host.Run(0.1f);
		Assert.False(tutorial == null);
		Host.PointAt(240 + 3 * 32, 160);
		Host.Step();
		Assert.True(tutorial == null);

		foreach (int seen in new[] { 0, 1 })
		{
			// A saved text of 0 leaves the hint shown and 1 hides it.
			PlayerPrefs.SetInt("text", seen);
			DestroyTest hint = Launch.Make("Hint", 0, 0, 0).AddComponent<DestroyTest>();
			hint._text = Launch.Make("Hint Text", 0, 0, 0).transform;
			Host.Step();
			Assert.Equal(seen == 0, hint._text.gameObject.activeSelf);
		}
	}

	[Fact]
	public void TheFrameRateScriptSetsQualityByPlatformAndShowsTheMeasuredRate()
	{
		NewBehaviourScript rate = null;
		// From quality 5, the script is expected to set 3 in the editor and 2 on Android, leave
		// other platforms at 5, and target 60 frames a second.
		foreach (RuntimePlatform platform in new[] { RuntimePlatform.WindowsEditor, RuntimePlatform.Android, RuntimePlatform.LinuxPlayer })
		{
			Launch.Fresh();
			QualitySettings.SetQualityLevel(5);
			Host.SetPlatform(platform);
			rate = Launch.Make("Fps", 0, 0, 0).AddComponent<NewBehaviourScript>();
			Host.Step();
			Assert.Equal(platform == RuntimePlatform.WindowsEditor ? 3 : platform == RuntimePlatform.Android ? 2 : 5, QualitySettings.GetQualityLevel());
		}
		Assert.Equal(60, Application.targetFrameRate);
		// With a 0.31 second interval the measured rate is expected to be 20 × 60 / 19, about
		// 63.16, which the label shows as 63.
		rate._UpdateInterval = 0.31f;
		Host.Run(0.35f);
		Assert.Equal(20 * 60 / 19f, rate.fps, 3);
		Assert.Equal("63", Host.Drawing[0].text);
	}
}
