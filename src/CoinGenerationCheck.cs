using UnityEngine;

public class CoinGenerationCheck : MonoBehaviour {

	public int _offlineCoinGenerationCheckPopUp;

	// Use this for initialization
	void Start () {
		// This persists across scene loads. Achievment finds it by its clone name to avoid making
		// duplicates.
		DontDestroyOnLoad (transform.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
