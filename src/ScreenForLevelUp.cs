/*
 * Shows a level-up reward choice. On start it finds the coin container, and after a one-second
 * delay it turns on background full-screen ads through ExternalInterfaceHandler. Picking an option
 * spawns that reward prefab at _placeWhereInstantiate, turns coin controls back on, gathers loose
 * special coins under the container and destroys this screen, whose OnDestroy hides the ads again.
 * Selections count only once the inherited manager state is Settled.
 */
using UnityEngine;
using System.Collections;

public class ScreenForLevelUp : GUIItemsManager {
	#region Public Variables
	public GameObject _xp15;
	public GameObject _xp30;
	public GameObject _xp45;
	public GameObject _cloud;
	public GameObject _giant;
	public GameObject _shake;
	public GameObject _shower;
	public GameObject _wall;
	public Transform _parent;
	/// <summary>
	/// Spawn point shared by every reward; a value set in the Inspector replaces this default.
	/// </summary>
	public Vector3 _placeWhereInstantiate = new Vector3(0.033f,0.23f,0.2f);
	
	#endregion
	
	#region Private Variables
		
	#endregion
	
	#region Monobehaviour Functions

	void Awake () {
	
	}
	// Use this for initialization
	void Start () {
	Init();
	// Looked up once here; the reward branches parent loose special coins under it, so an object
	// named ListOfAllCoins must exist when this screen starts.
	_parent = GameObject.Find("ListOfAllCoins").transform;
	StartCoroutine(Dealay());
	}
	/// <summary>
	/// Waits one second before requesting the ad. If the screen is destroyed first, Unity stops the
	/// coroutine, so no show request is sent, although OnDestroy still sends the hide.
	/// </summary>
	IEnumerator Dealay() {
		yield return new WaitForSeconds(1.0f);
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads,string.Empty,null);
		
		
	}
	#endregion
	
	#region Public Functions
	
	/// <summary>
	/// Each branch repeats the same steps for its prefab: spawn it rotated 90 degrees about X, set
	/// coinControls true, then reparent every object tagged specialCoins whose parent is null,
	/// leaving already parented coins where they are. Destroy takes effect at the end of the frame,
	/// so the remaining name checks still run but cannot match.
	/// </summary>
	override public void OnSelectedEvent(GUIItem item)
	{
		if (meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			if(item.name == "okXp15"){
				Instantiate(_xp15,_placeWhereInstantiate,Quaternion.Euler(90.0f,0.0f,0.0f));
				GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls = true;
				foreach(GameObject coin in  GameObject.FindGameObjectsWithTag("specialCoins")){
					if(coin.transform.parent == null) {
						coin.transform.parent = _parent;
					}
					print(coin.name);
				}
				Destroy(gameObject);
			}
			if(item.name == "okXp30"){
				Instantiate(_xp30,_placeWhereInstantiate,Quaternion.Euler(90.0f,0.0f,0.0f));
				GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls = true;
				foreach(GameObject coin in  GameObject.FindGameObjectsWithTag("specialCoins")){
					if(coin.transform.parent == null) {
						coin.transform.parent = _parent;
					}
					print(coin.name);
				}
				Destroy(gameObject);
			}
			if(item.name == "okXp45"){
				Instantiate(_xp45,_placeWhereInstantiate,Quaternion.Euler(90.0f,0.0f,0.0f));
				GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls = true;
				foreach(GameObject coin in  GameObject.FindGameObjectsWithTag("specialCoins")){
					if(coin.transform.parent == null) {
						coin.transform.parent = _parent;
					}
					print(coin.name);
				}
				Destroy(gameObject);
			}
			if(item.name == "okCloud"){
				Instantiate(_cloud,_placeWhereInstantiate,Quaternion.Euler(90.0f,0.0f,0.0f));
				GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls = true;
				foreach(GameObject coin in  GameObject.FindGameObjectsWithTag("specialCoins")){
					if(coin.transform.parent == null) {
						coin.transform.parent = _parent;
					}
					print(coin.name);
				}
				Destroy(gameObject);
			}
			// This reward sets coinControls but does not gather special coins.
			if(item.name == "okGiant"){
				Instantiate(_giant,_placeWhereInstantiate,Quaternion.Euler(90.0f,0.0f,0.0f));
				GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls = true;
				Destroy(gameObject);
			}
			if(item.name == "okShake"){
				Instantiate(_shake,_placeWhereInstantiate,Quaternion.Euler(90.0f,0.0f,0.0f));
				GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls = true;
				foreach(GameObject coin in  GameObject.FindGameObjectsWithTag("specialCoins")){
					if(coin.transform.parent == null) {
						coin.transform.parent = _parent;
					}
					print(coin.name);
				}
				Destroy(gameObject);
			}
			if(item.name == "okShower"){
				Instantiate(_shower,_placeWhereInstantiate,Quaternion.Euler(90.0f,0.0f,0.0f));
				GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls = true;
				foreach(GameObject coin in  GameObject.FindGameObjectsWithTag("specialCoins")){
					if(coin.transform.parent == null) {
						coin.transform.parent = _parent;
					}
					print(coin.name);
				}
				Destroy(gameObject);
			}
			if(item.name == "okWall"){
				Instantiate(_wall,_placeWhereInstantiate,Quaternion.Euler(90.0f,0.0f,0.0f));
				GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls = true;
				foreach(GameObject coin in  GameObject.FindGameObjectsWithTag("specialCoins")){
					if(coin.transform.parent == null) {
						coin.transform.parent = _parent;
					}
					print(coin.name);
				}
				Destroy(gameObject);
			}

		}
	}
	/// <summary>
	/// Mirrors the delayed show: clears the background ads flag and asks for the full-screen ad to
	/// be hidden whenever the screen goes away.
	/// </summary>
	void OnDestroy() {
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate;
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_FullScreen_Ads,string.Empty,null);
	}
	#endregion
	#region Private Functions

	#endregion
}
