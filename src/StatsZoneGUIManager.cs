/*
 * Fills one stats page's text fields from PlayerPrefs when it starts and routes its buttons. The
 * zone buttons ask the inherited screen manager for another stats screen, and the back button
 * returns to the main page. The _statsZone value set on each instance decides which stored values
 * go into which field.
 */
using UnityEngine;

public class StatsZoneGUIManager : GUIItemsManager {
	#region Public Variables
		/// <summary>
		/// Selects the branch taken in Start; the second, third and fourth values fill every field
		/// from the same key.
		/// </summary>
		public enum Stats{
			first,
			second,
			third,
			fourth
		}
	public Transform _mainpage;
	public GUIText _coinCollected;
	public GUIText _currentLevel;
	public GUIText _giftItemCollected;
	public GUIText _playTime;
	public GUIText _offlineTimeForCoinGeneration;
	public GUIText _onlineTimeForCoinGeneration;
	public GUIText _coinlimit;
	public GameObject _clickSound;
	public Stats _statsZone;
	#endregion
	
	#region Private Variables
		
	#endregion
	
	#region Monobehaviour Functions

	void Awake () {
	
	}
	// Use this for initialization
	void Start () {
	Init();
		switch(_statsZone) {
			// This page shows levelCount as the level, fixed texts 30 and 40 for online time and
			// limit, and leaves the offline field untouched, so only this page may leave that
			// field unassigned. A key that was never saved reads as 0.
			case Stats.first:
				_coinCollected.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
				_currentLevel.text = PlayerPrefs.GetInt("levelCount").ToString();
				_giftItemCollected.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
				_playTime.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
				_onlineTimeForCoinGeneration.text = "30";
				_coinlimit.text = "40";
			break;
			// All seven text fields must be assigned on this page, otherwise setting a text
			// throws.
			case Stats.second:
				_coinCollected.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
				_currentLevel.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
				_giftItemCollected.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
				_playTime.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
				_offlineTimeForCoinGeneration.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
				_onlineTimeForCoinGeneration.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
				_coinlimit.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
			break;
			case Stats.third:
				_coinCollected.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
				_currentLevel.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
				_giftItemCollected.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
				_playTime.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
				_offlineTimeForCoinGeneration.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
				_onlineTimeForCoinGeneration.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
				_coinlimit.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
			break;
			case Stats.fourth:
				_coinCollected.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
				_currentLevel.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
				_giftItemCollected.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
				_playTime.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
				_offlineTimeForCoinGeneration.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
				_onlineTimeForCoinGeneration.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
				_coinlimit.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
			break;
		}
	}
	#endregion
	
	#region Public Functions
	
	/// <summary>
	/// Plays the click for every tap once the state is Settled, even when the name matches no case.
	/// </summary>
	override public void OnSelectedEvent(GUIItem item)
	{
		if (meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
				Instantiate(_clickSound);
				switch(item.name) {
					case "zone1":
					_screenManager.LoadScreen("stats 1");
					break;
					case "zone2":
					_screenManager.LoadScreen("stats 2");
					break;
					case "zone3":
					_screenManager.LoadScreen("stats 3");
					break;
					// Turns Circle rotation back on, removes the stats screen manager and this
					// page, restores the main page and deletes the background that
					// OptionPageManage spawned for the stats view.
					case "backFromStats":
					GameObject.Find("Circle").GetComponent<GuiRotate>()._loadLevelImage = GuiRotate.CanRotate.ON;
					Destroy(GameObject.Find("ScreenManagerForStats(Clone)").gameObject);
					Destroy(gameObject);
					Instantiate(_mainpage,Vector3.zero,Quaternion.identity);
					Destroy(GameObject.Find("BgForStatsPage(Clone)"));
					break;
				}
		}
		
	}
	#endregion
	#region Private Functions
	void Update() {
	}
	#endregion
}
