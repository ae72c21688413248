/*
 * Runs the full play scene and checks what a tap on the wall does: the coin it drops, the coin and
 * star it costs, the tap hint, the out-of-coins popup, and the level-up flow. The last test also
 * checks which values survive a pause and a relaunch and which are kept from the first save. Each
 * test waits about a second before tapping, and a later test depends on the rest count of 50 set
 * at launch.
 */
using UnityEngine;
using Xunit;

public class PlaySceneTests
{
	[Fact]
	public void ATapOnTheWallDropsACoinThereAndTakesOneCoinAndOneStar()
	{
		PlayScene scene = Launch.PlayScene();
		// The wait lets the scene finish starting before counts are read.
		Host.Run(1.1f);
		int stars = scene._stars.totalActiveCoins;
		int board = Launch.Children(scene._coinsParent.transform);

		PlayScene.TapAt(-1, 0.5f);

		Assert.Equal(board + 1, Launch.Children(scene._coinsParent.transform));
		Transform coin = GameObject.Find("Coin(Clone)").transform;
		Assert.Equal(scene._coinsParent.transform, coin.parent);
		// A tap at (-1, 0.5) puts the coin at (-1, 0.6, 0), 0.1 above the tap point, as a child of
		// the coins parent.
		Assert.Equal(-1f, coin.position.x, 3);
		Assert.Equal(0.6f, coin.position.y, 3);
		Assert.Equal(0f, coin.position.z, 3);
		// One coin leaves the rest count, 50 to 49, and one star leaves the active total.
		Assert.Equal(49, scene._totalCoins._totalCoinsRest);
		Assert.Equal(stars - 1, scene._stars.totalActiveCoins);
		Assert.Equal(1, Launch.Requests(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads, null));
	}

	[Fact]
	public void TheTapHintHidesOnADropAndComesBackAfterItsInterval()
	{
		PlayScene scene = Launch.PlayScene();
		// With a 2 second interval, the hint hidden by the tap at 1 second is still hidden at 2.5
		// and back by 3.5.
		scene._coinsAndTrigger._timeInterval = 2f;
		Host.Run(1f);
		PlayScene.TapAt(0, 0);
		Assert.False(scene._tapHere.activeSelf);
		Host.Run(1.5f);
		Assert.False(scene._tapHere.activeSelf);
		Host.Run(1f);
		Assert.True(scene._tapHere.activeSelf);
	}

	[Fact]
	public void ATapOffTheWallOrWithNoCoinsLeftDropsNothing()
	{
		PlayScene scene = Launch.PlayScene();
		Host.Run(1.1f);
		int board = Launch.Children(scene._coinsParent.transform);

		// A tap at (5, 4) misses the wall, so nothing is spent and no out-of-coins popup appears.
		PlayScene.TapAt(5, 4);
		Assert.Equal(board, Launch.Children(scene._coinsParent.transform));
		Assert.Equal(50, scene._totalCoins._totalCoinsRest);
		Assert.Null(GameObject.Find("Coins Over PopUp(Clone)"));

		scene._totalCoins._totalCoinsRest = 0;
		Host.Run(0.2f);
		PlayScene.TapAt(0, 0);
		Assert.Equal(board, Launch.Children(scene._coinsParent.transform));
		Assert.NotNull(GameObject.Find("Coins Over PopUp(Clone)"));
		Assert.NotNull(GameObject.Find("Coins Over Transparent(Clone)"));

		// Raising the rest count back from zero plays the coin-added sound within one step.
		scene._totalCoins._totalCoinsRest = 1;
		Host.Step();
		Assert.NotNull(GameObject.Find("Coin Added Sound(Clone)"));
	}

	[Fact]
	public void ReachingTheTargetRaisesTheLevelStopsDropsUntilARewardAndARelaunchRestoresIt()
	{
		PlayScene scene = Launch.PlayScene();
		LevelManagement level = scene._levelManagement;
		Host.Run(1.1f);
		// Pushing the inserted count 5 past the target levels up on the next step; the overshoot
		// of 5 is kept as the difference value.
		level._thatTimecoinInserted = level._targetCoinsInThisLevel + 5;
		Host.Step();

		Assert.Equal(2, level._levelCount);
		Assert.Equal("2", level._levelNoCount.text);
		Assert.Equal(5f, level._differenceValue);
		Assert.Equal(110, level._coinsInthisLevel);
		Assert.Equal(210, level._targetCoinsInThisLevel);
		Assert.NotNull(GameObject.Find("Level Up(Clone)"));
		Assert.NotNull(GameObject.Find("Level Up Sound(Clone)"));
		// While the reward screen is open a tap drops nothing, so the rest count stays 50 until a
		// reward is chosen.
		Assert.NotNull(scene.OpenRewardScreen());
		PlayScene.TapAt(0, 0);
		Assert.Equal(50, scene._totalCoins._totalCoinsRest);

		PlayScene.ChooseReward();
		Assert.Null(scene.OpenRewardScreen());
		PlayScene.TapAt(0, 0);
		Assert.Equal(49, scene._totalCoins._totalCoinsRest);

		GameObject.Find("CoinGenerationCheck(Clone)").GetComponent<CoinGenerationCheck>()._offlineCoinGenerationCheckPopUp = 1;
		// The first pause saves level 2; after the level is set to 7 a second pause leaves the
		// saved value at 2 and resets the offline popup flag to 0.
		Host.Pause();
		level._levelCount = 7;
		Host.Pause();
		Assert.Equal(2, PlayerPrefs.GetInt("levelCount"));
		Assert.Equal(0, GameObject.Find("CoinGenerationCheck(Clone)").GetComponent<CoinGenerationCheck>()._offlineCoinGenerationCheckPopUp);
		// Restoring level 2 keeps the live object in line with what was saved before the relaunch.
		level._levelCount = 2;

		Host.Relaunch();
		scene = PlayScene.Build();
		Host.Step();
		Assert.Equal(2, scene._levelManagement._levelCount);
		Assert.Equal("2", scene._levelManagement._levelNoCount.text);
		Assert.Equal(210, scene._levelManagement._targetCoinsInThisLevel);
		// After a relaunch the level, target, rest count and an inserted count of 105 are read
		// back, and no reward screen reopens.
		Assert.Equal(105, scene._levelManagement._thatTimecoinInserted);
		Assert.Equal(49, scene._totalCoins._totalCoinsRest);
		Assert.Null(scene.OpenRewardScreen());
	}
}
