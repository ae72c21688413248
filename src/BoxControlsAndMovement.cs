/*
 * Slides the object back and forth along its local x axis, reversing once its world x passes
 * _maxValue or _minValue.
 */
using UnityEngine;

public class BoxControlsAndMovement : MonoBehaviour 
{
	#region USER_PROPERTIES
	public float _speed = 1f;
	public float _minValue = -2f;
	public float _maxValue = 2f;
	#endregion
	
	#region PRIVATE_PROPERTIES
	private Transform _transform;
	#endregion
	
	#region MONODEVELOP_METHODS
	// Use this for initialization
	void Start () 
	{
		_transform = this.transform;
	}
	
	// Update is called once per frame
	void Update () 
	{
		_transform.Translate(_speed*Time.deltaTime,0,0);
		
		if(_transform.position.x > _maxValue)
		{
			// After the first reversal the speed magnitude is fixed at 0.15 units per second,
			// whatever _speed started as.
			_speed = -0.15f;
		}
		else if(_transform.position.x < _minValue)
		{
			_speed = 0.15f;
		}
	}
	#endregion
}
