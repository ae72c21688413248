using UnityEngine;

/// <summary>
/// Plays the host's part for the play scene: builds it, runs frames, taps, pauses and relaunches,
/// and prints what the scripts did.
/// </summary>
public static class Program
{
	public static void Main()
	{
		PlayScene scene = PlayScene.Build();
		Host.Step();
		Report("first launch: level " + scene._levelManagement._levelNoCount.text + ", coins left " + scene._totalCoins._totalCoinsRest + ", reward screen " + scene.OpenRewardScreen().name);
		PlayScene.ChooseReward();
		Report("tap on its ok button: reward screen open " + (scene.OpenRewardScreen() != null) + ", coin drops on: " + scene._coinsAndTrigger.coinControls);
		Host.Run(5f);
		Report("after 5 s the stars fill: " + scene._stars.totalActiveCoins + " of " + scene._stars._noOfStarValue);

		float[][] taps = { new float[] { -1, 0 }, new float[] { 0, 1 }, new float[] { 1.5f, -0.5f } };
		foreach (float[] tap in taps)
		{
			PlayScene.TapAt(tap[0], tap[1]);
			Transform coin = Last(scene._coinsParent.transform);
			Report("tap on the wall at (" + tap[0] + ", " + tap[1] + "): coin dropped at " + coin.position + ", coins left " + scene._totalCoins._totalCoinsRest);
		}

		PlayScene.TapAt(6, 4);
		Report("tap off the wall: coins on the board " + Count(scene._coinsParent.transform) + ", coins left " + scene._totalCoins._totalCoinsRest);

		LevelManagement level = scene._levelManagement;
		level._thatTimecoinInserted = level._targetCoinsInThisLevel;
		Host.Step();
		GameObject rewardScreen = scene.OpenRewardScreen();
		Report("coins inserted reach the target: level " + level._levelNoCount.text + ", next target " + level._targetCoinsInThisLevel + ", reward screen " + rewardScreen.name + ", coin drops on: " + scene._coinsAndTrigger.coinControls);

		PlayScene.ChooseReward();
		Report("tap on its ok button: reward screen open " + (scene.OpenRewardScreen() != null) + ", coins on the board " + Count(scene._coinsParent.transform) + " (last " + Last(scene._coinsParent.transform).name + "), coin drops on: " + scene._coinsAndTrigger.coinControls);

		Host.Pause();
		Report("pause: saved level " + PlayerPrefs.GetInt("levelCount") + ", saved coins left " + PlayerPrefs.GetInt("totalRestCoin"));

		Host.Relaunch();
		scene = PlayScene.Build();
		Host.Step();
		Report("relaunch: level " + scene._levelManagement._levelCount + ", coins left " + scene._totalCoins._totalCoinsRest + ", next target " + scene._levelManagement._targetCoinsInThisLevel);
	}

	static void Report(string line)
	{
		System.Console.WriteLine("== " + line);
	}

	static int Count(Transform parent)
	{
		int n = 0;
		foreach (Transform child in parent) n++;
		return n;
	}

	static Transform Last(Transform parent)
	{
		Transform last = null;
		foreach (Transform child in parent) last = child;
		return last;
	}
}
