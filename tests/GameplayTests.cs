/*
 * Gameplay tests drive a built play scene through Host frames and saved PlayerPrefs, then check
 * the game scripts' fields, saved values, spawned clones and requests recorded on
 * ExternalInterfaceHandler. Most start from Launch.PlayScene, which gives a fresh scene past its
 * first reward screen. The offline coin tests instead save a past time with SaveTimeAway and read
 * OfflineCoinGeneration after one frame. Destroy is queued, so a check that an object is gone
 * comes after a Host.Step.
 */
using UnityEngine;
using Xunit;

public class GameplayTests
{
	/// <summary>
	/// Saves under offlineTime the moment that many minutes before now, as the string of
	/// DateTime.ToBinary, so a later launch sees the player as away for that long.
	/// </summary>
	static void SaveTimeAway(double minutes)
	{
		PlayerPrefs.SetString("offlineTime", System.DateTime.Now.AddMinutes(-minutes).ToBinary().ToString());
	}

	[Fact]
	public void CoinsComeBackOnePerUpgradeIntervalUpToTheCapAndALaterLaunchAddsTheCoinsMadeAway()
	{
		// Upgrade levels are set inside the callback, after the reset and before the scene is
		// built; with Upgrate1 at 2 the coin interval is expected to be 26 seconds.
		PlayScene scene = Launch.PlayScene(() => { PlayerPrefs.SetInt("Upgrate1", 2); PlayerPrefs.SetInt("Upgrate3", 1); });
		TotalCoins coins = scene._totalCoins;
		Assert.Equal(26f, coins._intervalForgenerateCoins);
		// With a 26 second interval, 25.8 seconds is just short of the first coin and one more
		// second passes it, so the count goes from 50 to 51 and the next coin is 25 to 26 seconds
		// away.
		Host.Run(25.8f);
		Assert.Equal(50, coins._totalCoinsRest);
		Host.Run(1f);
		Assert.Equal(51, coins._totalCoinsRest);
		Assert.InRange(coins.showTimeForNextCoins(), 25f, 26f);

		// At 55 the count is at its cap, so 27 seconds, more than one interval, must add nothing.
		coins._totalCoinsRest = 55;
		Host.Run(27f);
		Assert.Equal(55, coins._totalCoinsRest);

		// The relaunch keeps PlayerPrefs: 12 saved coins plus those made during 25.5 minutes away
		// are expected to give 14 after the first frame.
		PlayerPrefs.SetInt("totalRestCoin", 12);
		SaveTimeAway(25.5);
		Host.Relaunch();
		scene = PlayScene.Build();
		Host.Step();
		Assert.Equal(14, scene._totalCoins._totalCoinsRest);
	}

	/// <summary>
	/// Returns the coins OfflineCoinGeneration reports after one frame of a fresh launch; a
	/// negative minutes argument saves no away time at all.
	/// </summary>
	static int MadeAway(double minutes, int upgrade2, int upgrade3)
	{
		Launch.Fresh();
		if (minutes >= 0) SaveTimeAway(minutes);
		PlayerPrefs.SetInt("Upgrate2", upgrade2);
		PlayerPrefs.SetInt("Upgrate3", upgrade3);
		OfflineCoinGeneration offline = PlayScene.Make("Offline").AddComponent<OfflineCoinGeneration>();
		Host.Step();
		return offline.totalCoinGeneration;
	}

	[Fact]
	public void CoinsMadeAwayAreWholeMinutesOverTheOfflineIntervalUpToTheLimit()
	{
		// No saved away time gives 0, 35.5 minutes with Upgrate2 at 1 gives 3, and 1000 minutes
		// with both upgrades is held to the limit of 55.
		Assert.Equal(0, MadeAway(-1, 0, 0));
		Assert.Equal(3, MadeAway(35.5, 1, 0));
		Assert.Equal(55, MadeAway(1000, 4, 1));
	}

	[Fact]
	public void PauseAndQuitSaveTheTimeTheGameWentAway()
	{
		// Each of Pause and Quit must save the current time: after it, a relaunch that keeps
		// PlayerPrefs sees no time away and makes 0 coins, although 1000 minutes were saved just
		// before.
		foreach (System.Action leave in new System.Action[] { Host.Pause, Host.Quit })
		{
			Assert.Equal(50, MadeAway(1000, 0, 0));
			leave();
			Host.Relaunch();
			OfflineCoinGeneration offline = PlayScene.Make("Offline").AddComponent<OfflineCoinGeneration>();
			Host.Step();
			Assert.Equal(0, offline.totalCoinGeneration);
		}
	}

	/// <summary>
	/// Steps one frame at a time for the given time; the star index is read before each step, and
	/// after it only the star at that index among the five may have its texture enabled.
	/// </summary>
	static void OnlyTheCurrentStarShows(StarShowOnGUI stars, float seconds)
	{
		for (float t = 0; t < seconds; t += Host.frameTime)
		{
			int shown = stars.totalActiveCoins;
			Host.Step();
			for (int i = 0; i < 5; i++)
				Assert.Equal(i == shown, stars._noOfStar[i].guiTexture.enabled);
		}
	}

	[Fact]
	public void StarsComeOnePerIntervalUpToTheirNumberAndOnlyTheCurrentOneShows()
	{
		Launch.Fresh();
		StarShowOnGUI stars = PlayScene.Build()._stars;
		OnlyTheCurrentStarShows(stars, 2.5f);
		Assert.Equal(2, stars.totalActiveCoins);
		OnlyTheCurrentStarShows(stars, 5f);
		Assert.Equal(4, stars.totalActiveCoins);
	}

	[Fact]
	public void TheBigCoinThresholdMovesOnAndQuitSavesOnlyWhenArmed()
	{
		// 120 inserted coins must move the big-coin target on to 150 within a tenth of a second.
		LevelManagement level = Launch.PlayScene()._levelManagement;
		level._totalCoinsInserted = 120;
		Host.Run(0.1f);
		Assert.Equal(150, level._totalTargetForBigCoins);

		// A Quit straight after Pause, with no frame between, must leave the saved level at 1;
		// only after a frame has run does Quit write the current level, 9.
		Host.Pause();
		level._levelCount = 9;
		Host.Quit();
		Assert.Equal(1, PlayerPrefs.GetInt("levelCount"));
		Host.Step();
		Host.Quit();
		Assert.Equal(9, PlayerPrefs.GetInt("levelCount"));
	}

	[Fact]
	public void TheLevelBarFillsFromItsLeftEdgeAndReadsInsertedOverTarget()
	{
		PlayScene scene = Launch.PlayScene();
		LevelManagement level = scene._levelManagement;
		// The inserted total is put 5 over the level target and, after one frame, 61 coins are set
		// for this level, so the bar is expected to be 4 × (61 + 5) / 110 = 2.4 wide.
		level._thatTimecoinInserted = level._targetCoinsInThisLevel + 5;
		Host.Step();
		level._totalcoinsInsertedInThisLevel = 61;
		Host.Step();
		Transform bar = scene._levelBar._levelUpBar;
		Assert.Equal(4f * (61 + 5) / 110, bar.localScale.x, 3);
		Assert.Equal(-0.8f, bar.position.x, 3);
		Assert.Equal("105/210", scene._levelBar._levelScoreCoins.text);
	}

	[Fact]
	public void EachMilestoneIsSentOnceWithItsIdAndTheSoundSettingSetsTheVolume()
	{
		// Sound saved as 1 is expected to mute the AudioListener as soon as the scene starts.
		PlayScene scene = Launch.PlayScene(() => PlayerPrefs.SetInt("sound", 1));
		Assert.Equal(0f, AudioListener.volume);
		LevelManagement level = scene._levelManagement;
		// Each change is followed by 0.1 seconds so the milestone checks run before the next
		// change; across all five runs each listed id must be sent exactly once and id 3 never.
		level._thatTimecoinInserted = 5;
		Host.Run(0.1f);
		level._levelCount = 2;
		Host.Run(0.1f);
		level._thatTimecoinInserted = 25;
		level._levelCount = 10;
		level._totalGcCoins = 2;
		scene._totalCoins._totalGcCoinInserted = 2;
		Host.Run(0.1f);
		level._thatTimecoinInserted = 534;
		Host.Run(0.1f);
		level._levelCount = 40;
		Host.Run(0.1f);
		foreach (string id in new[] { "1", "2", "4", "12", "13", "18", "8", "20" })
			Assert.Equal(1, Launch.Requests(eEXTERNAL_REQ_TYPE.Send_Achievement, id));
		Assert.Equal(0, Launch.Requests(eEXTERNAL_REQ_TYPE.Send_Achievement, "3"));
	}

	[Fact]
	public void TheMainPageMakesTheCoinGenerationCheckOnceAcrossVisits()
	{
		Launch.Fresh();
		// Loading level 1 rebuilds the play scene; after two loads there must be one
		// CoinGenerationCheck clone, the same object the first load made.
		Host.RegisterLevel(1, () => PlayScene.Build());
		Host.LoadLevel(1);
		Host.Run(0.1f);
		GameObject check = GameObject.Find("CoinGenerationCheck(Clone)");
		Host.LoadLevel(1);
		Host.Run(0.1f);
		Assert.Equal(1, Host.Count("CoinGenerationCheck(Clone)"));
		Assert.Same(check, GameObject.Find("CoinGenerationCheck(Clone)"));
	}

	[Fact]
	public void EachOkButtonSpawnsItsRewardTurnsDropsBackOnAndClosesTheScreen()
	{
		PlayScene scene = Launch.PlayScene();
		// For each of the eight reward screens, coin controls are switched off and a loose
		// specialCoins object is made first, so the test can see that choosing the reward turns
		// controls back on and puts the loose coin under the coins parent, except for the Giant
		// reward, which leaves it with no parent.
		for (int i = 0; i < 8; i++)
		{
			scene._coinsAndTrigger.coinControls = false;
			GameObject loose = PlayScene.Make("Loose");
			loose.tag = "specialCoins";
			GameObject screen = (GameObject)Object.Instantiate(scene._levelUpPopUps[i]);
			PlayScene.ChooseReward();
			Assert.True(screen == null);
			Assert.True(scene._coinsAndTrigger.coinControls);
			Transform reward = GameObject.Find(PlayScene.Rewards[i] + " Reward(Clone)").transform;
			Assert.Equal(0.23f, reward.position.y, 3);
			Assert.Equal(PlayScene.Rewards[i] == "Giant" ? null : scene._coinsParent.transform, loose.transform.parent);
			// Destroy is queued until the next Step, which removes the loose coin and the reward
			// before the next screen looks them up by name.
			Object.Destroy(loose);
			Object.Destroy(reward.gameObject);
			Host.Step();
		}
	}

	[Fact]
	public void TheFullScreenAdComesASecondAfterTheRewardScreenOpensAndHidesWhenItCloses()
	{
		PlayScene scene = Launch.PlayScene();
		// Requests made while Launch.PlayScene passed its own reward screen are cleared so only
		// this screen's are counted; the full-screen ad is expected between 0.9 and 1.1 seconds
		// after it opens.
		ExternalInterfaceHandler.Instance.Requests.Clear();
		Object.Instantiate(scene._levelUpPopUps[3]);
		Host.Run(0.9f);
		Assert.Equal(0, Launch.Requests(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, null));
		Host.Run(0.2f);
		Assert.Equal(1, Launch.Requests(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, null));
		Assert.Equal(0, Launch.Requests(eEXTERNAL_REQ_TYPE.Hide_FullScreen_Ads, null));
		PlayScene.ChooseReward();
		Assert.Equal(1, Launch.Requests(eEXTERNAL_REQ_TYPE.Hide_FullScreen_Ads, null));
		Assert.Equal(eEXTERNAL_BackGround_FullAds.Deactivate, ExternalInterfaceHandler.Instance.ExternalBackGroundAds);
	}

	[Fact]
	public void ATapBeforeTheRewardScreenSettlesDoesNothing()
	{
		PlayScene scene = Launch.PlayScene();
		scene._coinsAndTrigger.coinControls = false;
		int rewards = Host.Count("Xp15 Reward(Clone)");
		GameObject screen = (GameObject)Object.Instantiate(scene._levelUpPopUps[3]);
		// A tap in the frame the screen opens must neither close it nor give a reward.
		PlayScene.TapAt(0, -3);
		Host.Step();
		Assert.False(screen == null);
		Assert.False(scene._coinsAndTrigger.coinControls);
		Assert.Equal(rewards, Host.Count("Xp15 Reward(Clone)"));
	}

	[Fact]
	public void TheDozerDropsAnItemEveryIntervalAtOneOfThreeSpotsUntilTheCap()
	{
		PlayScene scene = Launch.PlayScene();
		// 16 seconds give three dropped coins, each at x 0.036, 0.010 or 0.060, which Contains
		// compares exactly; 10 more seconds add none because three is the cap.
		Host.Run(16f);
		Assert.Equal(3, Launch.Children(scene._coinsParent.transform, " Coin(Clone)"));
		foreach (Transform item in scene._coinsParent.transform)
			if (item.name.EndsWith(" Coin(Clone)"))
				Assert.Contains(item.position.x, new[] { 0.036f, 0.010f, 0.060f });
		Host.Run(10f);
		Assert.Equal(3, Launch.Children(scene._coinsParent.transform, " Coin(Clone)"));
	}

	[Fact]
	public void TheLevelCaseOfTheDozerGivesXp45OnlyFromLevelThree()
	{
		foreach (int levelCount in new[] { 2, 3 })
		{
			PlayScene scene = Launch.PlayScene();
			// Interval 0 and a cap of 1000 take away the wait and the limit, so 3 seconds give
			// enough drops to see whether Xp45 ever comes.
			scene._dozer._timeInterval = 0;
			scene._dozer._noOfMaximumCoinType = 1000;
			scene._levelManagement._levelCount = levelCount;
			Host.Run(3f);
			int xp45 = Launch.Children(scene._coinsParent.transform, "Xp45 Coin(Clone)");
			Assert.True(levelCount < 3 ? xp45 == 0 : xp45 > 0);
		}
	}

	[Fact]
	public void CoinsThatFallBelowTheLimitAreRemovedAndOthersStay()
	{
		PlayScene scene = Launch.PlayScene();
		// One object 2 units below the origin and one at it, both under the coins parent; after
		// one frame only the lower one is gone.
		GameObject fallen = PlayScene.Make("Fallen", new Vector3(0, -2, 0), Vector3.one, scene._coinsParent);
		GameObject lying = PlayScene.Make("Lying", new Vector3(0, 0, 0), Vector3.one, scene._coinsParent);
		Host.Step();
		Assert.True(fallen == null);
		Assert.False(lying == null);
	}
}
