/*
 * Once _timeinterval seconds have passed since Start, moves the object down its local y axis by
 * _speed units per second each frame, while spinning _ray, if set, about z from the first frame.
 */
using UnityEngine;
public class UpwardDirection : MonoBehaviour {
	private float y,distanceFromCamera;
	public float _speed = 0.01f;
	public float _timeinterval = 1;
	public Transform _ray;
	public int _speedOfRayRotate = 50;
	public float _speedMultipleyer = 1.5f;
	private Transform _transform;
	private float time;
	private float m_timeForUpDown = 0.1f;
	
	// Use this for initialization
	void Start () {
		time = Time.time;
		_transform = transform;
	}
	
	// Update is called once per frame
	
	void Update () {
			if(Time.time - time > _timeinterval){
				_transform.Translate(0,-_speed*Time.deltaTime,0);
			}
			
			if(_ray != null){
				_ray.Rotate(0,0,_speedOfRayRotate*Time.deltaTime);
			}
	}
}
