/*
 * Loads the power-up count from PlayerPrefs when the object wakes, adding one the first time, and
 * writes the count back on pause or quit.
 */
using UnityEngine;

public class PowerUp1 : MonoBehaviour {
		
	public int _noOfPowerUp1 = 5;


	void Awake(){
			if(PlayerPrefs.GetInt("FirstLoad") == 0) {
				_noOfPowerUp1 = PlayerPrefs.GetInt("PowerUp1") + 1;
					PlayerPrefs.SetInt("FirstLoad", 1);
				} else {
				_noOfPowerUp1 = PlayerPrefs.GetInt("PowerUp1");
				}
	}
	// Use this for initialization
	void Start () {
	}
	
	void OnApplicationPause () {
		SaveData ();
		}

	void OnApplicationQuit () {
		SaveData ();
		}

	public void SaveData(){

		PlayerPrefs.SetInt("PowerUp1",_noOfPowerUp1);

	}
}
