/*
 * Moves the rigidbody back and forth along world z at _triggerSpeed. Direction flips only after a
 * bound has been passed, so inside the range the last direction holds.
 */
using UnityEngine;

public class trigger : MonoBehaviour {

	
	public enum Direction {left,right,idle}
	public float _triggerSpeed;
	public float _mintriggerPosition;
	public float _maxtriggerPosition;
	
	public Direction _eTriggerLeftRight;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		
		
		if(transform.position.z > _maxtriggerPosition){
			_eTriggerLeftRight = Direction.left;
		}
		else if(transform.position.z < _mintriggerPosition)
		{
			_eTriggerLeftRight = Direction.right;
		}
		
		switch(_eTriggerLeftRight){
		case Direction.right:
			rigidbody.velocity = new Vector3( 0,0,_triggerSpeed);
			break;
		case Direction.left:
			rigidbody.velocity = new Vector3( 0,0,-_triggerSpeed);

			break;
		// Idle leaves the existing velocity unchanged.
		case Direction.idle:              
			break;
		}
	}
}
