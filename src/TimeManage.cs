using UnityEngine;

public class TimeManage : MonoBehaviour {

	public float _gameTime;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Seconds since the game started, refreshed once per frame.
		_gameTime = Time.time;	
	}
}
