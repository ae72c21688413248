using UnityEngine;

/// <summary>
/// Coins made while the game was away: one per offline interval of the "Upgrate2" level for each
/// whole minute away, at most the coin limit of the "Upgrate3" level.
/// </summary>
public class OfflineCoinGeneration : MonoBehaviour {

	public int totalCoinGeneration;
	public int[] _offlineCoinGeneration = {10, 9, 8, 7, 6};

	void Awake () {
		string savedTime = PlayerPrefs.GetString("offlineTime");
		if(savedTime == string.Empty){
			totalCoinGeneration = 0;
			return;
		}
		int minutesAway = (int)(System.DateTime.Now - System.DateTime.FromBinary(long.Parse(savedTime))).TotalMinutes;
		int coinLimit = 50 + 5 * PlayerPrefs.GetInt("Upgrate3");
		totalCoinGeneration = System.Math.Min(minutesAway / _offlineCoinGeneration[PlayerPrefs.GetInt("Upgrate2")], coinLimit);
	}

	void OnApplicationPause () {
		SaveTime();
	}

	void OnApplicationQuit () {
		SaveTime();
	}

	void SaveTime () {
		PlayerPrefs.SetString("offlineTime", System.DateTime.Now.ToBinary().ToString());
	}
}
