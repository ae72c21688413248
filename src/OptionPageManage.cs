/*
 * Drives the options screen. Taps on its GUI items store sound and effects flags in PlayerPrefs,
 * and they switch between the options, main, stats and pause screens by destroying option objects
 * found by name and instantiating the next prefab. Every frame, Update mirrors the stored flags
 * onto the listener volume and the on/off toggle objects. It also handles the Escape key according
 * to the loaded scene index and the shared GameHandler state, using that handler's _time and
 * _timeInterval to throttle repeats. Start calls the inherited Init, and selections only act once
 * the inherited state is Settled.
 */
using UnityEngine;

public class OptionPageManage : GUIItemsManager {
	#region Public Variables

	public Transform _soundOn;
	public Transform _soundOff;
	public Transform _fxOn;
	public Transform _fxOff;
	public Transform _mainPageScreen;
	public Transform _statsPageScreen;
	public Transform _pauseImage;
	public Transform _bgForStatsPage;
	public GameObject _clickSound;
	
	#endregion
	
	#region Private Variables
		
	#endregion
	
	#region Monobehaviour Functions
	
	// Use this for initialization
	void Start () {
		Init();
	}
	#endregion
	
	#region Public Functions
	
	/// <summary>
	/// Ignores taps until the inherited manager state is Settled. Each check is an independent if
	/// on the item's scene name, so a name that matches none of them only plays the click and logs.
	/// The 1 or 0 written for sound and fx is what Update reads back on the next frame to flip the
	/// toggles.
	/// </summary>
	override public void OnSelectedEvent(GUIItem item)
	{

		if (meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			Instantiate(_clickSound);
			Debug.Log("------- IN derived Class.. GUI item selected : " + item.name);
			if(item.name == "OnSound"){
					PlayerPrefs.SetInt("sound", 1);
				}
				else if (item.name == "OffSound"){
					PlayerPrefs.SetInt("sound", 0);
				}
				if(item.name == "OnFX"){
					PlayerPrefs.SetInt("fx", 1);
				}
				else if (item.name == "OffFX"){
					PlayerPrefs.SetInt("fx", 0);
				}
				// Turns rotation on the Circle object back on before tearing down this options
				// pair and restoring the main page at the origin.
				if(item.name == "back from option"){
					GameObject.Find("Circle").GetComponent<GuiRotate>()._loadLevelImage = GuiRotate.CanRotate.ON;
					Destroy(GameObject.Find("ScreenManager Option(Clone)").gameObject);
					Destroy(GameObject.Find("Option Page(Clone)").gameObject);
					Instantiate(_mainPageScreen,Vector3.zero,Quaternion.identity);
				}
				
				if(item.name == "back from optionLevel"){
					hideOption();
				}
				// Replaces the options pair with the stats page; StatsZoneGUIManager destroys the
				// background spawned here when the stats back button is used.
				if(item.name == "player stats"){
					Destroy(GameObject.Find("ScreenManager Option(Clone)").gameObject);
					Destroy(GameObject.Find("Option Page(Clone)").gameObject);
					Instantiate(_bgForStatsPage,new Vector3(0.5f,0.5f,0.0f), Quaternion.identity);
					Instantiate(_statsPageScreen,Vector3.zero,Quaternion.identity);
				}

		}	
	}
	#endregion
	#region Private Functions
	void Update(){
		
		// GetKey is true on every frame the key is held, so branches that must not repeat rely on
		// the time gate below.
		if(Input.GetKey(KeyCode.Escape)){
			if(Input.GetKey(KeyCode.Escape)) {
				//===== Double entry check =======
				print(Application.loadedLevel);
				switch(Application.loadedLevel){
					case 0:
						switch(GameObject.Find ("Game Handler").GetComponent<GameHandler>()._gameState){
							case 1:
								// Quits only if more than _timeInterval seconds have passed since
								// the last stamp. For example, with _time 3.0 and _timeInterval
								// 0.5, a press at 3.4 does nothing and one at 3.6 quits.
								if(Time.timeSinceLevelLoad - GameObject.Find("Game Handler").GetComponent<GameHandler>()._time > GameObject.Find("Game Handler").GetComponent<GameHandler>()._timeInterval){
									GameObject.Find("Game Handler").GetComponent<GameHandler>()._time = Time.timeSinceLevelLoad;
													Application.Quit();
								
								}
								break;
							case 2:	
								// This branch has no gate, but stamping _time and setting the
								// state to 1 means a key still held on the next frame reaches the
								// gated case 1 and cannot quit until the interval elapses.
								GameObject.Find("Game Handler").GetComponent<GameHandler>()._time = Time.timeSinceLevelLoad;
								GameObject.Find("Circle").GetComponent<GuiRotate>()._loadLevelImage = GuiRotate.CanRotate.ON;
								Destroy(GameObject.Find("ScreenManager Option(Clone)").gameObject);
								Destroy(GameObject.Find("Option Page(Clone)").gameObject);
								Instantiate(_mainPageScreen,Vector3.zero,Quaternion.identity);
								GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState = 1;
							break;
							case 3:
							break;
						}
					break;
					case 1:
						switch(GameObject.Find ("Game Handler").GetComponent<GameHandler>()._gameState){
							case 4:
								if(Time.timeSinceLevelLoad - GameObject.Find("Game Handler").GetComponent<GameHandler>()._time > GameObject.Find("Game Handler").GetComponent<GameHandler>()._timeInterval){
									GameObject.Find("Game Handler").GetComponent<GameHandler>()._time = Time.timeSinceLevelLoad;
									hideOption();
								GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState = 2;
								}
								break;
							
						}
						break;
					case 2:
						switch(GameObject.Find ("Game Handler").GetComponent<GameHandler>()._gameState){
							case 1:
								if(Time.timeSinceLevelLoad - GameObject.Find("Game Handler").GetComponent<GameHandler>()._time > GameObject.Find("Game Handler").GetComponent<GameHandler>()._timeInterval){
									GameObject.Find("Game Handler").GetComponent<GameHandler>()._time = Time.timeSinceLevelLoad;
									hideOption();
								GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState = 2;
								}
								break;
							
						}
						break;
					case 3:
						switch(GameObject.Find ("Game Handler").GetComponent<GameHandler>()._gameState){
							case 1:
								if(Time.timeSinceLevelLoad - GameObject.Find("Game Handler").GetComponent<GameHandler>()._time > GameObject.Find("Game Handler").GetComponent<GameHandler>()._timeInterval){
									GameObject.Find("Game Handler").GetComponent<GameHandler>()._time = Time.timeSinceLevelLoad;
									hideOption();
								GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState = 2;
								}
								break;
							
						}
						break;
				}
			}
			// Applies for any scene index and without the time gate: state 4 stamps _time, closes
			// the level options and moves to state 2.
			if(GameObject.Find ("Game Handler").GetComponent<GameHandler>()._gameState == 4) {
								GameObject.Find("Game Handler").GetComponent<GameHandler>()._time = Time.timeSinceLevelLoad;
								hideOption();
								GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState = 2;
			}
		}
		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install takes the 0 branch:
		// full volume with the on toggle shown. A stored 1 sets volume to 0 and shows the off
		// toggle, and any other value leaves both unchanged.
		if(PlayerPrefs.GetInt("sound") == 1){
			AudioListener.volume = 0;
			_soundOff.gameObject.SetActive(true);
			_soundOn.gameObject.SetActive(false);
		}
		else if (PlayerPrefs.GetInt("sound") == 0){
			AudioListener.volume = 1;
			_soundOn.gameObject.SetActive(true);
			_soundOff.gameObject.SetActive(false);
		}
		// Only the toggle visuals depend on fx here; no audio setting is changed.
		if(PlayerPrefs.GetInt("fx") == 1){
			_fxOff.gameObject.SetActive(true);
			_fxOn.gameObject.SetActive(false);
		}
		else if (PlayerPrefs.GetInt("fx") == 0){
			_fxOn.gameObject.SetActive(true);
			_fxOff.gameObject.SetActive(false);
		}
		
	}
	/// <summary>
	/// Closes the in-level options by destroying its screen manager and page by their clone names,
	/// then spawns the pause image at the origin; both the back button and Escape call it.
	/// </summary>
	void hideOption(){
		print("hiiiii");
		Destroy(GameObject.Find("ScreenManager OptionLevel(Clone)"));
		Destroy(GameObject.Find("Option PageLevel(Clone)"));
		Instantiate(_pauseImage,Vector3.zero,Quaternion.identity);
	}
	#endregion
}
