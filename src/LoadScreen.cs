/*
 * Picks which of three screen objects to show from the saved integer "valueOfLevelCome" when the
 * object starts. It activates the matching screen and destroys the other two, and 0 is also the
 * default when the key is missing.
 */
using UnityEngine;

public class LoadScreen : MonoBehaviour {

	public  Transform _screen1;
	public  Transform _screen2;
	public  Transform _screen3;


	// Use this for initialization
	void Start () {
		switch(PlayerPrefs.GetInt("valueOfLevelCome",0))
		{
		// Values 0 and 1 both show the first screen; 4 and any unlisted value leave all three
		// screens as they are.
		case 0:
			_screen1.gameObject.SetActive(true);
			Destroy(_screen2.gameObject);
			Destroy(_screen3.gameObject);
			break;
		case 1:
			_screen1.gameObject.SetActive(true);
			Destroy(_screen2.gameObject);
			Destroy(_screen3.gameObject);
			break;
		case 2:
			_screen2.gameObject.SetActive(true);
			Destroy(_screen3.gameObject);
			Destroy(_screen1.gameObject);
			break;
		case 3:
			Destroy(_screen1.gameObject);
			Destroy(_screen2.gameObject);
			_screen3.gameObject.SetActive(true);
			break;
		case 4:
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
