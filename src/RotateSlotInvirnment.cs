using UnityEngine;

public class RotateSlotInvirnment : MonoBehaviour {

	Transform _transform;
	
	public float _speed = 10.0f;
	
	// Use this for initialization
	void Start () {
	_transform = this.transform;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Spins about the local x axis; a negative speed reverses the direction.
		_transform.Rotate((_speed * Time.deltaTime),0.0f,0.0f);
		
	}
}
