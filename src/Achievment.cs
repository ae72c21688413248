/*
 * Sets the global audio volume from the "sound" pref at start, where 1 mutes, 0 sets full volume
 * and any other value leaves it alone. On the MAIN page it also spawns the offline coin generation
 * prefab. The public save methods first test a PlayerPrefs flag and a progress counter read from
 * LevelManagement or TotalCoins. They then set the flag and send an achievement request through
 * ExternalInterfaceHandler, with an id chosen by the threshold. The flag is set before the switch,
 * so a threshold with no case is still marked but sends nothing.
 */
using UnityEngine;

/// <summary>
/// Coins store their flag under the plain number; levels, gc coins and themes prefix it with their
/// kind, so a threshold used by two methods, such as 500, keeps one flag for each.
/// </summary>
public class Achievment : MonoBehaviour {
	
	public  Page _page;
	public enum Page{ LEVEL,MAIN}
	public LevelManagement _levelManage;	
	public TotalCoins _totalCoinsScript;
	public GameObject _offlineConinGenerationManage;
	
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("sound") == 1) {
			AudioListener.volume = 0;
		} else if (PlayerPrefs.GetInt ("sound") == 0) {
			AudioListener.volume = 1;
		}
		
		if (_page == Page.MAIN) {
			// Looking up the clone name Unity gives an instantiated prefab stops a second copy
			// from being spawned while one with that name is already in the scene.
			if (GameObject.Find ("CoinGenerationCheck(Clone)") == null) {
				Instantiate (_offlineConinGenerationManage);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnApplicationPause(){		
		CallAchievement ();		
	}
	
	void CallAchievement ()
	{
	}
	
	public void SaveAchievmentCoins(int Coins)
	{
		string ID = "" + Coins; //Get Achievements Name AS String	
		
		// A missing key reads as 0, so the flag only blocks repeats after it has been written. For
		// example, Coins 100 with _thatTimecoinInserted 120 writes key "100" and sends "3", and
		// later calls with 100 do nothing.
		if (PlayerPrefs.GetInt(ID) == 0 && _levelManage._thatTimecoinInserted >= Coins) 
		{
			PlayerPrefs.SetInt(ID, 1);												
			// Coin thresholds map in rising order to ids "1" through "7".
			switch (Coins) 
			{				
			case 5:
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "1");
				break;
				
			case 20:
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "2");
				break;
				
			case 100:
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "3");
				break;
			case 500:
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "4");
				break;
				
			case 1000:
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "5");
				break;
				
			case 10000:
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "6");
				break;
			case 5000000:
				
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "7");
				break;
			}
		}
	}
	
	public void saveAchievmentLevel(int level)
	{
		string ID = "" + level; //Get Achievements Name AS String	
		
		// The flag for level n is only written once _levelCount reaches n, so calling early leaves
		// it free to fire later.
		if (PlayerPrefs.GetInt("level" + ID) == 0 && _levelManage._levelCount >= level) 
		{
			print ("Complited"+ID+" Coins Achievement");
			PlayerPrefs.SetInt("level" + ID, 1);						
			
			// Level thresholds use ids "12" through "16".
			switch (level) 
			{
				
			case 2:
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"12");
				
				print ("level2");
				print ("2");
				break;
			case 10:
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"13");
				break;
				
			case 25:
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "14");
				break;
				
			case 250:
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"15");
				
				break;
			case 500:
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"16");
				break;
			}
		}
	}
	
	public void saveAchievmentGcCoins(int gcCoins)
	{
		string ID = "" + gcCoins; //Get Achievements Name AS String	
		
		// The counter comes from TotalCoins rather than LevelManagement, unlike the coin and level
		// checks. Thresholds 2, 30, 100 and 500 map to ids "8" to "11".
		if (PlayerPrefs.GetInt("gc" + ID) == 0 && _totalCoinsScript._totalGcCoinInserted >= gcCoins) 
		{
			print ("Complited"+ID+" Gc Coins Achievement");
			PlayerPrefs.SetInt("gc" + ID, 1);						
			
			switch (gcCoins) 
			{
				
			case 2:
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"8");
				break;
			case 30:
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"9");
				break;
			case 100:
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"10");
				break;
				
			case 500:
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"11");
				break;
			}
		}
	}
		
	public void saveAcheimentTheme(int themeNo)
	{
		string ID = "theme" + themeNo; //Get Achievements Name AS String	
		
		// Themes have no progress check, so the first call for any theme number marks it. Only
		// themes 2 and 40 send ids "18" and "20".
		if (PlayerPrefs.GetInt(ID) == 0) 
		{
			PlayerPrefs.SetInt(ID, 1);						
			switch (themeNo) 
			{
				
			case 2:
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"18");
				break;
			case 40:
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"20");
				break;
				
			}
		}
	}	
}
