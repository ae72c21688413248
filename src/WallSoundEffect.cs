/*
 * Spawns _wallSoundPart three times, at _timeIterval, _timeIterval + 0.15 and _timeIterval + 0.30
 * seconds after Start, using _wallSound as a step counter, then destroys its own object.
 */
using UnityEngine;

public class WallSoundEffect : MonoBehaviour {
	private float time;
	public enum wallSoundTime{ WALL1, WALL2, WALL3};
	public GameObject _wallSoundPart;
	public wallSoundTime _wallSound;
	public float _timeIterval = 1.0f;
	
	// Use this for initialization
	void Start () {
		time = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.time - time > _timeIterval && _wallSound == wallSoundTime.WALL1){
			Instantiate(_wallSoundPart);	
			_wallSound = wallSoundTime.WALL2;
		}
		else if(Time.time - time > _timeIterval + (0.15f) && _wallSound == wallSoundTime.WALL2){
			Instantiate(_wallSoundPart);	
			_wallSound = wallSoundTime.WALL3;
		}
		else if(Time.time - time > _timeIterval + (0.30f) && _wallSound == wallSoundTime.WALL3){
			Instantiate(_wallSoundPart);	
			Destroy(gameObject);
		}
	}
}
