/*
 * Shows one star at a time from _noOfStar, at index totalActiveCoins, and moves it one index
 * forward every timeInterval seconds until the count reaches _noOfStarValue, where the timer is
 * held off by _secondTimeInterval.
 */
using UnityEngine;

public class StarShowOnGUI : MonoBehaviour {
	public int _noOfStarValue;
	public GameObject[] _noOfStar;
	public int totalActiveCoins;
	private float time;
	public float timeInterval;
	public float _secondTimeInterval;	

	private int i =0;

	// Use this for initialization
	void Start () {
		time = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		DisableEnableTexture();
		if (Time.time - time > timeInterval) {
			if(totalActiveCoins < _noOfStarValue ){
				
				i++;
				totalActiveCoins++;
				
				time = Time.time;
				// Reaching the limit pushes the next check out to _secondTimeInterval plus
				// timeInterval from now.
				if(i == _noOfStarValue || totalActiveCoins == _noOfStarValue){
					time = Time.time + _secondTimeInterval;
					i =0;	
				}
			}
		}
		// This runs every frame at the limit, so the timer keeps sliding forward and never
		// elapses.
		if(totalActiveCoins == _noOfStarValue){
			time = Time.time + _secondTimeInterval;
			i =0;	
		}
	}

	void textureShow(int totalNo){
		for(int a = 0; a < totalNo; a++){
			_noOfStar[a].guiTexture.enabled = true;
		}
	}

	void Destroy(int desObject){
		for(int a = desObject; a < _noOfStarValue; a++){	
			if(a>=0){
				_noOfStar[a].guiTexture.enabled = false;
			}
		}
	}

	/// <summary>
	/// Hides the neighbours of index totalActiveCoins, which needs five entries, and does nothing
	/// for counts above four.
	/// </summary>
	void DisableEnableTexture(){
		switch(totalActiveCoins){
		case 0:
			_noOfStar[0].guiTexture.enabled = true;
			_noOfStar[1].guiTexture.enabled = false;	
			break;
		case 1:
			_noOfStar[0].guiTexture.enabled = false;
			_noOfStar[1].guiTexture.enabled = true;
			_noOfStar[2].guiTexture.enabled = false;	
			break;
		case 2:
			_noOfStar[1].guiTexture.enabled = false;
			_noOfStar[2].guiTexture.enabled = true;
			_noOfStar[3].guiTexture.enabled = false;
			break;
		case 3:
			_noOfStar[2].guiTexture.enabled = false;
			_noOfStar[3].guiTexture.enabled = true;
			_noOfStar[4].guiTexture.enabled = false;		
			break;
		case 4:
			_noOfStar[3].guiTexture.enabled = false;
			_noOfStar[4].guiTexture.enabled = true;
			break;
		}
	}
}
