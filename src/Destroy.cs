/*
 * Removes its own game object once more than _timeInterval seconds have passed since Start.
 */
using UnityEngine;

public class Destroy : MonoBehaviour {
	private float time;
	public float _timeInterval = 1;
	void Start () {
		time = Time.time;
	}
	void Update () {
		if(Time.time - time > _timeInterval){
			Destroy(gameObject);
		}
	}
}
