using UnityEngine;

public class RandomSoundGenerate : MonoBehaviour {

	public GameObject[] _bgSound;
	float time;
	// Use this for initialization
	void Start () {
			
	}
	
	// Update is called once per frame
	void Update () {
		// time starts at zero, so the first sound plays once the level has run longer than the
		// interval.
		if(Time.timeSinceLevelLoad - time > _timeInterval){
			// The upper bound is exclusive, so _bgSound needs at least seven entries or this
			// throws.
			int randomSoundIndex = Random.Range(0,7);
			Instantiate(_bgSound[randomSoundIndex]);
			time = Time.timeSinceLevelLoad;
		}
	}

	public float _timeInterval = 10.0f;
}
