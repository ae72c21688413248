/*
 * Fills three GUIText labels once at start with coin figures picked by upgrade level. The prefs
 * "Upgrate1", "Upgrate2" and "Upgrate3" each give a level from 0 to 4, and the matching inspector
 * value is written as text. A missing key reads as 0, so the level-0 figures are shown by default.
 */
using UnityEngine;

public class CoingenerationScript : MonoBehaviour {
	
	public GUIText _onlineCoinGeneration;
	public GUIText _offlineCoinGeneration;
	public GUIText _maxCoinGeneration;
	
	/// <summary>
	/// Online figure for each upgrade level; it falls as the level rises, and the inspector can
	/// override these defaults.
	/// </summary>
	public int _onlineCoinGeneration0 = 30;
	public int _onlineCoinGeneration1 = 28;
	public int _onlineCoinGeneration2 = 26;
	public int _onlineCoinGeneration3 = 24;
	public int _onlineCoinGeneration4 = 22;
	
	/// <summary>
	/// Offline figure for levels 0 to 4, from 10 down to 6.
	/// </summary>
	public int _offlineCoinGeneration0 = 10;
	public int _offlineCoinGeneration1 = 9;
	public int _offlineCoinGeneration2 = 8;
	public int _offlineCoinGeneration3 = 7;
	public int _offlineCoinGeneration4 = 6;
	
	/// <summary>
	/// Max coin figure, rising by 5 per level from 50 to 70.
	/// </summary>
	public int _maxCoin0 = 50;
	public int _maxCoin1 = 55;
	public int _maxCoin2 = 60;
	public int _maxCoin3 = 65;
	public int _maxCoin4 = 70;

	// Use this for initialization
	void Start () {
		// For example, Upgrate1 = 2 shows "26". A level outside 0 to 4, such as 5, matches no case
		// and leaves the label's scene text unchanged.
		switch (PlayerPrefs.GetInt ("Upgrate1")) {
		case 0:
			_onlineCoinGeneration.text = _onlineCoinGeneration0.ToString();
			break;
		case 1:
			_onlineCoinGeneration.text = _onlineCoinGeneration1.ToString();
			break;
		case 2:
			_onlineCoinGeneration.text = _onlineCoinGeneration2.ToString();
			break;
		case 3:
			_onlineCoinGeneration.text = _onlineCoinGeneration3.ToString();
			break;
		case 4:
			_onlineCoinGeneration.text = _onlineCoinGeneration4.ToString();
			break;
		}

		switch (PlayerPrefs.GetInt ("Upgrate2")) {
		case 0:
			_offlineCoinGeneration.text = _offlineCoinGeneration0.ToString();
			break;
		case 1:
			_offlineCoinGeneration.text = _offlineCoinGeneration1.ToString();
			break;
		case 2:
			_offlineCoinGeneration.text = _offlineCoinGeneration2.ToString();
			break;
		case 3:
			_offlineCoinGeneration.text = _offlineCoinGeneration3.ToString();
			break;
		case 4:
			_offlineCoinGeneration.text = _offlineCoinGeneration4.ToString();
			break;
		}

		switch (PlayerPrefs.GetInt ("Upgrate3")) {
		case 0:
			_maxCoinGeneration.text = _maxCoin0.ToString();
			break;
		case 1:
			_maxCoinGeneration.text = _maxCoin1.ToString();
			break;
		case 2:
			_maxCoinGeneration.text = _maxCoin2.ToString();
			break;
		case 3:
			_maxCoinGeneration.text = _maxCoin3.ToString();
			break;
		case 4:
			_maxCoinGeneration.text = _maxCoin4.ToString();
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
