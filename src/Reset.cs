/*
 * Draws a Reset button in the bottom-left corner of the screen that zeroes the stored level, coin
 * and first-run keys.
 */
using UnityEngine;

public class Reset : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI(){
		if(GUI.Button(new Rect(0,(9 * Screen.height/10),Screen.width/8,Screen.height/10),"Reset")){
			PlayerPrefs.SetInt("levelCount",0);
			PlayerPrefs.SetInt("totalRestCoin",0);
			PlayerPrefs.SetInt("thatTimecoinInserted",0);
			PlayerPrefs.SetInt("targetCoinsInThisLevel",0);
			PlayerPrefs.SetFloat("totalcoinsInsertedInThisLevel",0f);
			PlayerPrefs.SetInt("coinsInthisLevel",0);
			// Clearing first makes TotalCoins skip restoring the saved coin count on its next
			// start.
			PlayerPrefs.SetInt("first",0);
			}

	}


}
