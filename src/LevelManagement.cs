/*
 * Tracks the player's level and coin milestones, restoring progress from PlayerPrefs in Start and
 * writing it back through saveData when the app pauses or quits. Each frame, Update reports
 * achievements to _achievment by matching counters against fixed values. It then levels up when
 * _thatTimecoinInserted reaches the cumulative _targetCoinsInThisLevel, showing a popup, a sound
 * and one of eight random bonus popups. The class reads _thatTimecoinInserted, _totalCoinsInserted
 * and _totalGcCoins but never increases them. The pause flag links Update to the save handlers:
 * Update re-arms it each frame, and the first pause or quit after that saves once and clears it.
 */
using UnityEngine;
public class LevelManagement : MonoBehaviour {
	public int _levelCountForRate = 2;
	/// <summary>
	/// Current level number; it is loaded from "levelCount", shown in _levelNoCount and raised by
	/// one at each level-up.
	/// </summary>
	public int _levelCount = 1;
	public enum LevelForAchievment{LEVEL2,LEVEL5,LEVEL10, LEVEL20, LEVEL30, LEVEL50,LEVEL100, LEVEL150,LEVEL200,LEVEL500,NONE};
	public LevelForAchievment _levelAchievment;
	/// <summary>
	/// Base number of coins a level spans; each level-up adds this plus _levelCount times
	/// _increseCoinsInAllLevel to the target, e.g. 100 + 1*10 = 110 when leaving level 1.
	/// </summary>
	public int _totalcoinsForOneLevel = 100;
	/// <summary>
	/// Running coin counter compared with _targetCoinsInThisLevel and with the coin-achievement
	/// windows; it is not reset at level-up, so the targets stay cumulative.
	/// </summary>
	public int _thatTimecoinInserted;
	/// <summary>
	/// Cumulative threshold rather than a per-level amount: it only grows, each time by the span of
	/// the level just finished.
	/// </summary>
	public int _targetCoinsInThisLevel = 100;
	/// <summary>
	/// Zeroed at each level-up and persisted as a float under its own key.
	/// </summary>
	public float _totalcoinsInsertedInThisLevel;
	public int _increseCoinsInAllLevel = 10;
	public Transform _levelIncresePopUp;
	public GUIText _levelNoCount;
	
	public int _totalCoinsInserted;
	/// <summary>
	/// Span of the current level, recomputed at level-up; a stored 0 restores as 50.
	/// </summary>
	public int _coinsInthisLevel = 100;
	/// <summary>
	/// Step by which _totalTargetForBigCoins advances; it is also the target's starting value on
	/// every launch, since the target itself is not saved.
	/// </summary>
	public int _totalbigcoinInterval = 50;
	public int _increseBigCoinDurationInEveryTime = 10;
	public int _totalTargetForBigCoins;
	public Transform _bigCoins;
	public Transform _smallCoins;
	public TotalCoins _totalCoinManage;
	/// <summary>
	/// Save guard: true means the next pause or quit may save progress.
	/// </summary>
	private bool pause;
	
	public GameObject _levelUpSound;
	public GameObject _levelUpPopUpShowerCoins, _levelUpPopUpGointCoins, _levelUpPopUpCloudCoins,_levelUpPopUpXp15,_levelUpPopUpXp30, _levelUpPopUpXp45, _levelUppopUpWall, _levelUpPopUpShake;
	
	public Achievment _achievment;
	
	/// <summary>
	/// callAchievment2 latches after the first GC milestone is reported and is not saved, so at
	/// most one GC milestone is reported per session.
	/// </summary>
	private bool callAchievment1,callAchievment2;
	/// <summary>
	/// Loaded from and saved to the "GC" key; only its exact values 2, 30, 100 and 500 trigger a
	/// report.
	/// </summary>
	public int _totalGcCoins;
	
	
	/// <summary>
	/// Overshoot of the counter past the target at the moment of level-up, e.g. a counter of 105
	/// against a target of 100 gives 5.
	/// </summary>
	public float _differenceValue;
	
	void Start(){
		
		pause = true;
		// The big-coin target is not persisted, so it restarts at one interval on each launch.
		_totalTargetForBigCoins = _totalbigcoinInterval;
		// Progress is loaded only when "first" is 1. PlayerPrefs.GetInt returns 0 for a missing
		// key, so the very first launch keeps the inspector defaults, and the SetInt at the end of
		// Start makes every later launch load.
		if(PlayerPrefs.GetInt("first") == 1){
			_levelCount = PlayerPrefs.GetInt("levelCount");
			_levelNoCount.text = _levelCount.ToString();
			_thatTimecoinInserted = PlayerPrefs.GetInt("thatTimecoinInserted");
			_targetCoinsInThisLevel = PlayerPrefs.GetInt("targetCoinsInThisLevel");
			_totalcoinsInsertedInThisLevel = PlayerPrefs.GetFloat("totalcoinsInsertedInThisLevel");
			// A stored 0, which is also what a missing key yields, falls back to 50 rather than to
			// the inspector default.
			if(PlayerPrefs.GetInt("coinsInthisLevel") != 0){
				_coinsInthisLevel = PlayerPrefs.GetInt("coinsInthisLevel");
			}
			else{
				_coinsInthisLevel = 50;
			}
			_totalGcCoins = PlayerPrefs.GetInt("GC");
		}
		// Written after the load, so the first launch skips loading and every later Start finds
		// the flag set.
		PlayerPrefs.SetInt("first",1);
	}
	
	void Update () {
		// GC milestones are checked only until one is reported. Whichever of 2, 30, 100 or 500
		// _totalGcCoins equals first is saved, and the latch stops all further checks this
		// session. Example: reaching 2 reports 2, and a later 30 reports nothing until the app
		// restarts.
		if(!callAchievment2 ){
			if(_totalGcCoins == 2){
				_achievment.saveAchievmentGcCoins(2);
				callAchievment2 = true;
				print("callAchievment2");
			}
			else if(_totalGcCoins == 30){
				_achievment.saveAchievmentGcCoins(30);
				callAchievment2 = true;
			}
			else if(_totalGcCoins == 100){
				_achievment.saveAchievmentGcCoins(100);
				callAchievment2 = true;
			}
			else if(_totalGcCoins == 500){
				_achievment.saveAchievmentGcCoins(500);
				callAchievment2 = true;
			}
		}
		// Coin achievements have no latch, so the matching milestone is reported again every frame
		// while _thatTimecoinInserted sits in its window. The windows are 5 alone, 20 to 49, 100
		// to 144, 500 to 544, 1000 to 1044, 10000 to 10044 and 5000000 to 5000034. A counter that
		// jumps past an exact milestone still reports it if it lands inside the window.
		switch(_thatTimecoinInserted)
		{ //just for achievment
		
		case 5:
			_achievment.SaveAchievmentCoins(5);
			print("callAchievment2");
			break;
		// Every value from 20 to 49 reports the 20 milestone; a counter of 23, for example, calls
		// SaveAchievmentCoins(20).
		case 20 : 
			_achievment.SaveAchievmentCoins(20);
			break;
		case 21 :
			_achievment.SaveAchievmentCoins(20);
			break;
		case 22 :
			_achievment.SaveAchievmentCoins(20);
			break;
		case 23 :
			_achievment.SaveAchievmentCoins(20);
			break;
		case 24 : 
			_achievment.SaveAchievmentCoins(20);
			break;
		case 25 : 
			_achievment.SaveAchievmentCoins(20);
			break;
		case 26 :
			_achievment.SaveAchievmentCoins(20);
			break;
		case 27 :
			_achievment.SaveAchievmentCoins(20);
			break;
		case 28 :
			_achievment.SaveAchievmentCoins(20);
			break;
		case 29 : 
			_achievment.SaveAchievmentCoins(20);
			break;
		case 30 : 
			_achievment.SaveAchievmentCoins(20);
			break;
		case 31 :
			_achievment.SaveAchievmentCoins(20);
			break;
		case 32 :
			_achievment.SaveAchievmentCoins(20);
			break;
		case 33 :
			_achievment.SaveAchievmentCoins(20);
			break;
		case 34 : 
			_achievment.SaveAchievmentCoins(20);
			break;
		case 35 : 
			_achievment.SaveAchievmentCoins(20);
			break;
		case 36 :
			_achievment.SaveAchievmentCoins(20);
			break;
		case 37 :
			_achievment.SaveAchievmentCoins(20);
			break;
		case 38 :
			_achievment.SaveAchievmentCoins(20);
			break;
		case 39 : 
			_achievment.SaveAchievmentCoins(20);
			break;
		case 40 : 
			_achievment.SaveAchievmentCoins(20);
			break;
		case 41 :
			_achievment.SaveAchievmentCoins(20);
			break;
		case 42 :
			_achievment.SaveAchievmentCoins(20);
			break;
		case 43 :
			_achievment.SaveAchievmentCoins(20);
			break;
		case 44 : 
			_achievment.SaveAchievmentCoins(20);
			break;
		case 45 : 
			_achievment.SaveAchievmentCoins(20);
			break;
		case 46 :
			_achievment.SaveAchievmentCoins(20);
			break;
		case 47 :
			_achievment.SaveAchievmentCoins(20);
			break;
		case 48 :
			_achievment.SaveAchievmentCoins(20);
			break;
		case 49 : 
			_achievment.SaveAchievmentCoins(20);
			break;


		//100 coins maintain
		case 100 : 
			// Every value from 100 to 144 reports the 100 milestone.
			_achievment.SaveAchievmentCoins(100);
			break;
		case 101 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 102 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 103 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 104 : 
			_achievment.SaveAchievmentCoins(100);
			break;
		case 105 : 
			_achievment.SaveAchievmentCoins(100);
			break;
		case 106 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 107 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 108 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 109 : 
			_achievment.SaveAchievmentCoins(100);
			break;
		case 110 : 
			_achievment.SaveAchievmentCoins(100);
			break;
		case 111 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 112 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 113 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 114 : 
			_achievment.SaveAchievmentCoins(100);
			break;
		case 115 : 
			_achievment.SaveAchievmentCoins(100);
			break;
		case 116 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 117 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 118 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 119 : 
			_achievment.SaveAchievmentCoins(100);
			break;
		case 120 : 
			_achievment.SaveAchievmentCoins(100);
			break;
		case 121 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 122 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 123 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 124 : 
			_achievment.SaveAchievmentCoins(100);
			break;
		case 125 : 
			_achievment.SaveAchievmentCoins(100);
			break;
		case 126 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 127 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 128 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 129 : 
			_achievment.SaveAchievmentCoins(100);
			break;
		case 130 : 
			_achievment.SaveAchievmentCoins(100);
			break;
		case 131 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 132 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 133 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 134 : 
			_achievment.SaveAchievmentCoins(100);
			break;
		case 135 : 
			_achievment.SaveAchievmentCoins(100);
			break;
		case 136 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 137 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 138 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 139 : 
			_achievment.SaveAchievmentCoins(100);
			break;
		case 140 : 
			_achievment.SaveAchievmentCoins(100);
			break;
		case 141 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 142 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 143 :
			_achievment.SaveAchievmentCoins(100);
			break;
		case 144 : 
			_achievment.SaveAchievmentCoins(100);
			break;
		
		//500 coins maintain
		case 500 : 
			// Every value from 500 to 544 reports the 500 milestone.
			_achievment.SaveAchievmentCoins(500);
			break;
		case 501 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 502 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 503 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 504 : 
			_achievment.SaveAchievmentCoins(500);
			break;
		case 505 : 
			_achievment.SaveAchievmentCoins(500);
			break;
		case 506 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 507 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 508 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 509 : 
			_achievment.SaveAchievmentCoins(500);
			break;
		case 510 : 
			_achievment.SaveAchievmentCoins(500);
			break;
		case 511 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 512 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 513 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 514 : 
			_achievment.SaveAchievmentCoins(500);
			break;
		case 515 : 
			_achievment.SaveAchievmentCoins(500);
			break;
		case 516 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 517 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 518 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 519 : 
			_achievment.SaveAchievmentCoins(500);
			break;
		case 520 : 
			_achievment.SaveAchievmentCoins(500);
			break;
		case 521 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 522 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 523 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 524 : 
			_achievment.SaveAchievmentCoins(500);
			break;
		case 525 : 
			_achievment.SaveAchievmentCoins(500);
			break;
		case 526 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 527 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 528 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 529 : 
			_achievment.SaveAchievmentCoins(500);
			break;
		case 530 : 
			_achievment.SaveAchievmentCoins(500);
			break;
		case 531 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 532 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 533 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 534 : 
			_achievment.SaveAchievmentCoins(500);
			break;
		case 535 : 
			_achievment.SaveAchievmentCoins(500);
			break;
		case 536 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 537 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 538 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 539 : 
			_achievment.SaveAchievmentCoins(500);
			break;
		case 540 : 
			_achievment.SaveAchievmentCoins(500);
			break;
		case 541 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 542 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 543 :
			_achievment.SaveAchievmentCoins(500);
			break;
		case 544 : 
			_achievment.SaveAchievmentCoins(500);
			break;
		
		//1000 count maintain
		case 1000 : 
			// Every value from 1000 to 1044 reports the 1000 milestone.
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1001 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1002 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1003 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1004 : 
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1005 : 
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1006 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1007 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1008 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1009 : 
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1010 : 
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1011 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1012 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1013 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1014 : 
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1015 : 
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1016 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1017 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1018 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1019 : 
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1020 : 
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1021 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1022 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1023 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1024 : 
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1025 : 
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1026 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1027 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1028 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1029 : 
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1030 : 
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1031 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1032 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1033 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1034 : 
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1035 : 
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1036 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1037 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1038 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1039 : 
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1040 : 
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1041 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1042 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1043 :
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1044 : 
			_achievment.SaveAchievmentCoins(1000);
			break;
		
		//10000 coins maintain
		case 10000 : 
			// Every value from 10000 to 10044 reports the 10000 milestone.
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10001 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10002 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10003 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10004 : 
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10005 : 
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10006 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10007 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10008 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10009 : 
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10010 : 
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10011 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10012 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10013 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10014 : 
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10015 : 
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10016 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10017 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10018 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10019 : 
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10020 : 
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10021 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10022 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10023 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10024 : 
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10025 : 
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10026 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10027 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10028 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10029 : 
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10030 : 
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10031 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10032 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10033 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10034 : 
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10035 : 
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10036 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10037 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10038 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10039 : 
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10040 : 
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10041 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10042 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10043 :
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10044 : 
			_achievment.SaveAchievmentCoins(10000);
			break;
		
		//5000000 coins 
		case 5000000 : 
			// Every value from 5000000 to 5000034 reports this milestone. Values between windows,
			// such as 50 to 99 or anything above 5000034, report nothing.
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000001 :
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000002 :
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000003 :
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000004 : 
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000005 : 
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000006 :
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000007 :
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000008 :
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000009 : 
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000010 : 
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000011 :
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000012 :
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000013 :
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000014 : 
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000015 : 
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000016 :
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000017 :
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000018 :
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000019 : 
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000020 : 
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000021 :
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000022 :
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000023 :
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000024 : 
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000025 : 
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000026 :
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000027 :
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000028 :
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000029 : 
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000030 : 
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000031 :
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000032 :
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000033 :
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000034 : 
			_achievment.SaveAchievmentCoins(5000000);
			break;
		}
		
		// Level achievements are also reported again every frame while _levelCount stays on a
		// listed value. Level 10 additionally reports theme 2, and level 40 calls only
		// saveAcheimentTheme(40), with no level call.
		switch(_levelCount)
		{ //just for achievment
		case 2 : 
			_achievment.saveAchievmentLevel(2);
			callAchievment1 = true;
			break;
		case 10 : 
			_achievment.saveAchievmentLevel(10);
			_achievment.saveAcheimentTheme(2);
			callAchievment1 = true;
			break;
		case 25 : 
			_achievment.saveAchievmentLevel(25);
			callAchievment1 = true;
			break;
		case 40 : 
			_achievment.saveAcheimentTheme(40);
			callAchievment1 = true;
			break;
		case 50 : 
			_achievment.saveAchievmentLevel(50);
			callAchievment1 = true;
			break;
		case 100 : 
			_achievment.saveAchievmentLevel(100);
			callAchievment1 = true;
			break;
		case 250 : 
			_achievment.saveAchievmentLevel(250);
			callAchievment1 = true;
			break;
		case 500 : 
			_achievment.saveAchievmentLevel(500);
			callAchievment1 = true;
			break;
		}
		
		// Re-arm the save guard every frame so that the next pause or quit saves again.
		pause = true;
		// At most one level-up happens per frame; if the counter is past several targets, each
		// following frame raises one more level. Example with the defaults: level 1, target 100
		// and counter 105 give a span of 110, a target of 210 and level 2; the next span is 100 +
		// 2*10 = 120, giving a target of 330.
		if(_thatTimecoinInserted >= _targetCoinsInThisLevel){
			_differenceValue = _thatTimecoinInserted - _targetCoinsInThisLevel;
			// Both of these lines use _levelCount before the increment below; moving the increment
			// above them would add an extra _increseCoinsInAllLevel to every level.
			_coinsInthisLevel = _totalcoinsForOneLevel + _levelCount*_increseCoinsInAllLevel;
			_targetCoinsInThisLevel += _totalcoinsForOneLevel + _levelCount*_increseCoinsInAllLevel;
			_levelCount++;
			
			
			_totalcoinsInsertedInThisLevel =0;
			print("level increse");
			// The level-up popup appears at a fixed world position.
			Instantiate(_levelIncresePopUp,new Vector3(0 ,0.26089f, -1.11f),Quaternion.identity);
			Instantiate(_levelUpSound);
			// Turns off coinControls on the CoinsAndTrigger component. GameObject.Find returns
			// null if no object has this exact name, and this line would then throw.
			GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls = false;
			// Random.Range with int bounds excludes the maximum, so it gives 1 to 8, one case per
			// bonus popup, each equally likely.
			int randomPopUpForLevelUp = Random.Range(1,9);
			switch(randomPopUpForLevelUp)
			{  // show popup when upgrate the level for increse CoinGeneratae & XML,Shower
				case 1:	
				Instantiate(_levelUpPopUpGointCoins);		//Gointcoins
				break;
				case 2:
				Instantiate(_levelUpPopUpShowerCoins);		//Shower
				break;
				
				case 3:
				Instantiate(_levelUpPopUpCloudCoins);		//CloudCoins
				break;
				
				case 4:
				Instantiate(_levelUpPopUpXp15);		//Xp 15
				break;
				
				case 5:
				Instantiate(_levelUpPopUpXp30);		//Xp 30
				break;
				
				case 6:
				Instantiate(_levelUpPopUpXp45);		//Xp 45
				break;
				
				case 7:
				Instantiate(_levelUppopUpWall);		//Wallhit
				break;
				
				case 8:
				Instantiate(_levelUpPopUpShake);		//Shaker
				break;
			}
			// Refresh the label after the increment so it shows the new level.
			_levelNoCount.text = _levelCount.ToString();
		}
		
		
		// The big-coin target moves up one interval per frame while _totalCoinsInserted has
		// reached it. With an interval of 50 and 120 coins, it goes from 50 to 100 to 150 over two
		// frames, then stops.
		if(_totalCoinsInserted >= _totalTargetForBigCoins){
			_totalTargetForBigCoins = _totalTargetForBigCoins + _totalbigcoinInterval;
		}
	}
	/// <summary>
	/// Saves only if Update has re-armed the guard since the last save. It then resets the offline
	/// popup counter on the object named "CoinGenerationCheck(Clone)", which must exist at that
	/// moment or the lookup throws.
	/// </summary>
	void OnApplicationPause(){
		if(pause){
			saveData();
			pause = false;
			GameObject.Find("CoinGenerationCheck(Clone)").GetComponent<CoinGenerationCheck>()._offlineCoinGenerationCheckPopUp = 0;
		}
	}
	/// <summary>
	/// Skips the save when a pause has already saved and no Update has run since.
	/// </summary>
	void OnApplicationQuit(){
		if(pause){
			saveData();
			pause = false;
		}
	}
	/// <summary>
	/// Writes the keys Start reads back, plus "totalRestCoin" when _totalCoinManage is assigned;
	/// the key names must match those in Start exactly. The big-coin target, _totalCoinsInserted
	/// and the "first" flag are not written here.
	/// </summary>
	public void saveData(){
		PlayerPrefs.SetInt("levelCount",_levelCount);
		if(_totalCoinManage != null){
			PlayerPrefs.SetInt("totalRestCoin",_totalCoinManage._totalCoinsRest);
		}
		PlayerPrefs.SetInt("thatTimecoinInserted",_thatTimecoinInserted);
		PlayerPrefs.SetInt("targetCoinsInThisLevel",_targetCoinsInThisLevel);
		PlayerPrefs.SetFloat("totalcoinsInsertedInThisLevel",_totalcoinsInsertedInThisLevel);
		PlayerPrefs.SetInt("coinsInthisLevel",_coinsInthisLevel);
		PlayerPrefs.SetInt("GC",_totalGcCoins);
		
	}
}
