/*
 * Covers the slot machine, the lucky reels, the spin-button reels, the two power-ups with their
 * recharge bars, a delayed buy button and the game handler. Helpers wire each machine from prefabs
 * and fresh objects; some fill fields through reflection by field name so every Transform slot
 * gets a prefab named after the field. Reel positions are read as symbols in 180-unit cells, and
 * rewards are told apart by the prefab names their clones carry.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class SlotAndPowerUpTests
{
	static SlotRotateScript SlotMachine()
	{
		Launch.Fresh();
		SlotRotateScript machine = Launch.Make("Slot Machine", 0, 0, 0).AddComponent<SlotRotateScript>();
		machine._slot1 = Launch.Make("Reel1", 0, 0, 0).transform;
		machine._slot2 = Launch.Make("Reel2", 0, 0, 0).transform;
		machine._slot3 = Launch.Make("Reel3", 0, 0, 0).transform;
		foreach (Transform reel in new[] { machine._slot1, machine._slot2, machine._slot3 }) reel.gameObject.AddComponent<SlotTranslate>();
		machine._item = new Transform[30];
		for (int i = 0; i < 30; i++) machine._item[i] = PlayScene.Prefab("Item" + i).transform;
		machine._coinParent = Launch.Make("Coins", 0, 0, 0).transform;
		machine._slotSound = PlayScene.Prefab("Spin Sound").transform;
		machine._slotStopSound1 = PlayScene.Prefab("Stop1").transform;
		machine._slotStopSound2 = PlayScene.Prefab("Stop2").transform;
		machine._slotStopSound3 = PlayScene.Prefab("Stop3").transform;
		// One step lets the machine start with all fields set before init is called.
		Host.Step();
		return machine;
	}

	/// <summary>
	/// Rounds a reel's height to its nearest 180-unit cell; y -540 gives floor(3 + 0.5) = 3.
	/// </summary>
	static int Symbol(Transform reel) { return Mathf.FloorToInt(-reel.position.y / 180f + 0.5f); }

	[Fact]
	public void TheReelsStopOneSecondApartEachWithItsSound()
	{
		SlotRotateScript machine = SlotMachine();
		machine.init();
		Assert.Equal(1, Host.Count("Spin Sound(Clone)"));
		// Reel one is still spinning at 2.9 seconds and stopped by 3.1, with exactly one stop
		// sound and a height on a whole 180 multiple.
		Host.Run(2.9f);
		Assert.True(machine._slot1.GetComponent<SlotTranslate>().enabled);
		Host.Run(0.2f);
		Assert.False(machine._slot1.GetComponent<SlotTranslate>().enabled);
		Assert.True(machine._slot2.GetComponent<SlotTranslate>().enabled);
		Assert.Equal(1, Host.Count("Stop1(Clone)"));
		Assert.Equal(0f, machine._slot1.position.y % 180f, 3);
		Host.Run(1f);
		Assert.Equal(1, Host.Count("Stop2(Clone)"));
		Assert.True(machine._slot3.GetComponent<SlotTranslate>().enabled);
		// Reels two and three each stop one second after the one before, and then the machine is
		// back to NONE.
		Host.Run(1f);
		Assert.Equal(1, Host.Count("Stop3(Clone)"));
		Assert.Equal(SlotRotateScript.Rotate.NONE, machine._slotRotate);
	}

	[Fact]
	public void ThreeOfAKindDropsAnItemOfThatSymbolAndSymbolsStayOnTheStrip()
	{
		SlotRotateScript machine = SlotMachine();
		// A zero interval lets spins follow one another without waiting.
		machine._timeInterval = 0;
		int wins = 0, losses = 0;
		for (int spin = 0; spin < 120; spin++)
		{
			// The upgrade level cycles 0 to 4 across the 120 spins; at level 2 the probability
			// value must be 1 or 2.
			PlayerPrefs.SetInt("Upgrate4", spin % 5);
			machine.init();
			if (spin % 5 == 2) Assert.InRange(machine._probabilityBased, 1, 2);
			Host.Run(2.05f);
			int s1 = Symbol(machine._slot1), s2 = Symbol(machine._slot2), s3 = Symbol(machine._slot3);
			// Every reel must land on one of ten symbols, 0 to 9.
			foreach (int s in new[] { s1, s2, s3 }) Assert.InRange(s, 0, 9);
			int dropped = 0;
			foreach (Transform item in machine._coinParent)
			{
				dropped++;
				// Clone names look like "Item17(Clone)"; skipping the four letters before the
				// digits gives 17, and 17 / 3 = 5, so each symbol owns three of the thirty items.
				int index = int.Parse(item.name.Substring(4, item.name.IndexOf('(') - 4));
				Assert.Equal(s1, index / 3);
				Object.Destroy(item.gameObject);
			}
			bool match = s1 == s2 && s2 == s3;
			// Exactly one item drops when all three reels match and none otherwise; the item is
			// destroyed so it does not count in the next spin.
			Assert.Equal(match ? 1 : 0, dropped);
			if (match) wins++; else losses++;
			Host.Step();
		}
		// Over 120 spins at least one win and one loss must occur.
		Assert.True(wins > 0 && losses > 0);
	}

	static RotateSlots[] LuckyReels(int luckyNo, bool armed)
	{
		Launch.Fresh();
		var rows = new RotateSlots[3];
		Transform parent = Launch.Make("Coins", 0, 0, 0).transform;
		// Rows are built from the last to the first.
		for (int r = 2; r >= 0; r--)
		{
			rows[r] = Launch.Make("Row" + (r + 1), 0, 0, 0).AddComponent<RotateSlots>();
			rows[r]._luckyNo = luckyNo;
			rows[r]._rotateslot = armed;
			rows[r]._parentOfAllCoins = parent;
			// Every public Transform field except the coins parent gets a prefab named after that
			// field, so a reward clone's name starts with the field it came from.
			foreach (FieldInfo f in typeof(RotateSlots).GetFields())
				if (f.FieldType == typeof(Transform) && f.Name != "_parentOfAllCoins") f.SetValue(rows[r], PlayScene.Prefab(f.Name).transform);
		}
		return rows;
	}

	[Fact]
	public void TheLuckyReelsScrollStopOnTheDrawnValueAndPayOnce()
	{
		RotateSlots[] rows = LuckyReels(0, true);
		Host.Run(0.1f);
		// After 0.1 seconds each row has scrolled to -250.
		Assert.Equal(-250f, rows[0].transform.position.y);
		Host.Run(2f);
		// Indexed by the drawn value: 0 pays "_first", 8 pays "_coinGroup5".
		string[] rewards = { "_first", "_second", "_third", "_four", "_five", "_six", "_seven", "_eight", "_coinGroup5" };
		int value = rows[0]._value;
		Assert.All(rows, row => Assert.False(row.m_run));
		Assert.All(rows, row => Assert.Equal(value, row._value));
		// All rows stop on the same value at height -180 times that value, and exactly one reward
		// appears; a further second adds none.
		Assert.All(rows, row => Assert.Equal(-180f * value, row.transform.position.y));
		Assert.Equal(1, Launch.Children(rows[0]._parentOfAllCoins));
		foreach (Transform reward in rows[0]._parentOfAllCoins) Assert.StartsWith(rewards[value], reward.name);
		Host.Run(1f);
		Assert.Equal(1, Launch.Children(rows[0]._parentOfAllCoins));
	}

	[Fact]
	public void LuckyReelsThatAreNotArmedOrDoNotMatchPayNothing()
	{
		RotateSlots[] rows = LuckyReels(0, false);
		Host.Run(2.2f);
		// Unarmed rows pay nothing even after they run.
		Assert.Equal(0, Launch.Children(rows[0]._parentOfAllCoins));
		for (int seed = 0; seed < 20; seed++)
		{
			// With lucky number 9, twenty seeds give different draws; a reward appears only when
			// all three values match.
			rows = LuckyReels(9, true);
			Host.Seed(seed);
			Host.Run(2.2f);
			bool match = rows[0]._value == rows[1]._value && rows[1]._value == rows[2]._value;
			Assert.Equal(match ? 1 : 0, Launch.Children(rows[0]._parentOfAllCoins));
		}
	}

	[Fact]
	public void TheSpinButtonRestartsAllThreeReelsAndEachPublishesWhereItSettles()
	{
		Launch.Fresh();
		float[] speeds = { 5f, 3f, 2f };
		var reels = new RandomRotateDozer[3];
		for (int i = 0; i < 3; i++)
		{
			reels[i] = Launch.Make("test" + (i + 1), 0, 0, 0).AddComponent<RandomRotateDozer>();
			reels[i]._dozerCount = (RandomRotateDozer.extraDozer)i;
			reels[i]._speed = speeds[i];
		}
		Host.Run(0.5f);
		// Before the button is pressed every reel rests at y -1.
		Assert.All(reels, r => Assert.Equal(-1f, r.transform.position.y));
		// The tap is at (30, 40), written as 320 minus 280.
		Host.Tap(30, 320 - 280);
		Host.Run(1f);
		for (int i = 0; i < 3; i++)
			Assert.Equal(-1f - speeds[i], reels[i].transform.position.y, 1);
		Host.Run(1.5f);
		Assert.Equal(new[] { -1f, -5f, -3f }, System.Array.ConvertAll(reels, r => r.transform.position.y));
		// Once settled, the reels rest at -1, -5 and -3 and publish 10, 5 and 3.
		Assert.Equal(new[] { 10, 5, 3 }, new[] { reels[0]._firstValue, reels[1]._secondValue, reels[2]._thirdvalue });
	}

	static PowerUp2 Gates()
	{
		GameObject holder = Launch.Make("PowerUp2", 0, 0, 0);
		// The holder stays inactive while the six gates are assigned, since Unity does not run a
		// component's Awake on an inactive object until it is activated.
		holder.SetActive(false);
		PowerUp2 power = holder.AddComponent<PowerUp2>();
		power._left1 = Launch.Make("L1", 0, 0, 0).transform;
		power._left2 = Launch.Make("L2", 0, 0, 0).transform;
		power._left3 = Launch.Make("L3", 0, 0, 0).transform;
		power._right1 = Launch.Make("R1", 0, 0, 0).transform;
		power._right2 = Launch.Make("R2", 0, 0, 0).transform;
		power._right3 = Launch.Make("R3", 0, 0, 0).transform;
		holder.SetActive(true);
		return power;
	}

	[Fact]
	public void TheFirstLoadAddsOnePowerUpAndPauseAndQuitSaveTheCount()
	{
		Launch.Fresh();
		PlayerPrefs.SetInt("PowerUp1", 3);
		PowerUp1 first = Launch.Make("PowerUp1", 0, 0, 0).AddComponent<PowerUp1>();
		Host.Step();
		// The first load turns a saved 3 into 4, and the pause saves 4.
		Assert.Equal(4, first._noOfPowerUp1);
		Host.Pause();
		Assert.Equal(4, PlayerPrefs.GetInt("PowerUp1"));
		Host.Relaunch();
		first = Launch.Make("PowerUp1", 0, 0, 0).AddComponent<PowerUp1>();
		Host.Step();
		// After a relaunch the count is still 4, not 5.
		Assert.Equal(4, first._noOfPowerUp1);

		PlayerPrefs.SetInt("PowerUp2", 6);
		PowerUp2 second = Gates();
		Host.Step();
		// PowerUp2 follows the same rule, 6 to 7, and quitting saves whatever count it holds then,
		// here 2.
		Assert.Equal(7, second._noOfPowerUp2);
		second._noOfPowerUp2 = 2;
		Host.Quit();
		Assert.Equal(2, PlayerPrefs.GetInt("PowerUp2"));
	}

	[Fact]
	public void TheGatesRiseInTurnAndComeBackInTurnAfterTheDuration()
	{
		Launch.Fresh();
		PowerUp2 power = Gates();
		power._timeDurationForPowerUp2 = 2;
		Host.Step();
		power._powetUp2 = true;
		// Starting at time 0 with a 2 second duration, the gates rise pair by pair: the first pair
		// by 0.3 seconds, the second by 0.5, all at height 1 by 1.5.
		power._timeAtWhichPowerUpStart = 0;
		Host.Run(0.3f);
		Assert.True(power._left1.position.y > 0 && power._right1.position.y > 0);
		Assert.True(power._left2.position.y == 0 && power._right2.position.y == 0);
		Host.Run(0.2f);
		Assert.True(power._left2.position.y > 0 && power._left3.position.y == 0);
		Host.Run(1f);
		foreach (Transform gate in new[] { power._left1, power._left2, power._left3, power._right1, power._right2, power._right3 })
			Assert.Equal(1f, gate.position.y);
		Host.Run(0.8f);
		// By 2.3 seconds the power-up has ended and the first pair is coming down while the second
		// still sits at 1; all are at 0 by 3.3.
		Assert.False(power._powetUp2);
		Assert.True(power._left1.position.y < 1 && power._right1.position.y < 1);
		Assert.Equal(1f, power._left2.position.y);
		Host.Run(1f);
		foreach (Transform gate in new[] { power._left1, power._left2, power._left3, power._right1, power._right2, power._right3 })
			Assert.Equal(0f, gate.position.y);
	}

	[Fact]
	public void TheRechargeLightsOneSegmentAtATimeAndEnablesTheButtonAtStepSixteen()
	{
		// Both recharge types have fields with the same names, so one reflection-driven loop
		// checks both.
		foreach (System.Type type in new[] { typeof(PowerUP1), typeof(PowerUp2Controls) })
		{
			Launch.Fresh();
			GameObject holder = Launch.Make(type.Name, 0, 0, 0);
			holder.SetActive(false);
			var recharge = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(holder, null);
			// Index 0 stays null so segment numbers match field suffixes 1 to 16.
			var segments = new GUITexture[17];
			for (int i = 1; i <= 16; i++)
			{
				segments[i] = Launch.Make("Segment" + i, 0, 0, 0).AddComponent<GUITexture>();
				type.GetField("_texture" + i).SetValue(recharge, segments[i]);
			}
			GUIItemButton button = Launch.Make("Button", 0, 0, 0).AddComponent<GUIItemButton>();
			button.enabled = false;
			type.GetField("_button").SetValue(recharge, button.transform);
			type.GetField("_powerUpSpeed").SetValue(recharge, 0.1f);
			holder.SetActive(true);
			for (int frame = 0; frame < 95; frame++)
			{
				Host.Step();
				// Over 95 frames exactly one segment is lit at a time.
				Assert.Single(System.Array.FindAll(segments, s => s != null && s.enabled));
			}
			Assert.True(segments[1].enabled && !button.enabled);
			Host.Run(0.1f);
			// At frame 95 segment one is still lit and the button off; within another 0.1 seconds
			// the segment goes dark and the button turns on.
			Assert.True(!segments[1].enabled && button.enabled);
		}
	}

	[Fact]
	public void TheBuyButtonIsEnabledOnceAfterItsInterval()
	{
		Launch.Fresh();
		GUIItemButton button = Launch.Make("Buy", 0, 0, 0).AddComponent<GUIItemButton>();
		button.enabled = false;
		CallFullScreenBanner banner = Launch.Make("Banner", 0, 0, 0).AddComponent<CallFullScreenBanner>();
		banner._guiButton = button.transform;
		// The button turns on between 0.4 and 0.6 seconds, and once turned back off it stays off
		// for the next second.
		Host.Run(0.4f);
		Assert.False(button.enabled);
		Host.Run(0.2f);
		Assert.True(button.enabled);
		button.enabled = false;
		Host.Run(1f);
		Assert.False(button.enabled);
	}

	[Fact]
	public void TheGameHandlerStartsAdsSavesItsLevelShowsTheStartOnceAndCountsPlayTime()
	{
		Launch.Fresh();
		GameHandler handler = Launch.Make("Game Handler", 0, 0, 0).AddComponent<GameHandler>();
		handler._gameLevel = GameHandler.Game.third;
		handler._first = Launch.Make("Start Element", 0, 0, 0).transform;
		handler._first.gameObject.SetActive(false);
		TimeManage clock = handler.gameObject.AddComponent<TimeManage>();
		Host.Step();
		// Level third is saved as 3, one Initialize request is sent, and background full ads are
		// set to Activate.
		Assert.Equal(3, PlayerPrefs.GetInt("valueOfLevelCome"));
		Assert.Equal(1, Launch.Requests(eEXTERNAL_REQ_TYPE.Initialize, null));
		Assert.Equal(eEXTERNAL_BackGround_FullAds.Activate, ExternalInterfaceHandler.Instance.ExternalBackGroundAds);
		handler._active = true;
		Host.Step();
		// Setting active shows the start element once; after it is hidden again a further step
		// leaves it hidden.
		Assert.True(handler._first.gameObject.activeSelf);
		handler._first.gameObject.SetActive(false);
		Host.Step();
		Assert.False(handler._first.gameObject.activeSelf);
		Host.Run(1f);
		// Play time follows Time.time until pause is set, then holds still.
		Assert.Equal(Time.time, handler._totalGamePlayTime, 3);
		Assert.Equal(Time.time, clock._gameTime);
		handler.pause = true;
		float played = handler._totalGamePlayTime;
		Host.Run(1f);
		Assert.Equal(played, handler._totalGamePlayTime);
	}
}
