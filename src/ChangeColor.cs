/*
 * Pulses a GUITexture's green channel, lowering it while in LOW and raising it while in HIGH, and
 * swaps modes every _timeInterval seconds.
 */
using UnityEngine;

public class ChangeColor : MonoBehaviour 
{
	#region USER_DEFINED_ENUM
	public enum Change
	{
		LOW,
		HIGH
	}
	#endregion
	
	#region USER_PROPERTIES
	public float _timeInterval = 1f;
	public Change _color;
	public float _speed= 1f;
	#endregion
	
	#region PRIVATE_PROPERTIES
	/// <summary>
	/// Starts at 0, so the first swap comes once Time.time exceeds _timeInterval.
	/// </summary>
	private float time;
	private Transform _transform;
	#endregion
	
	#region MONODEVELOP_METHODS
	void Start () 
	{
		_transform = this.transform;
	}
	
	void Update () 
	{
		if(_color == Change.LOW)
		{
			// Shifts green by 1000 every frame, so each mode pushes green to one extreme almost at
			// once.
			_transform.guiTexture.color = _transform.guiTexture.color - (new Color(0,1000,0,0));
		}
		else
		if(_color == Change.HIGH)
		{
			_transform.guiTexture.color = _transform.guiTexture.color + (new Color(0,1000,0,0));
		}
		
		if(Time.time - time > _timeInterval)
		{
			if(_color == Change.LOW)
			{
				_color = Change.HIGH;
			}
			else
			if(_color == Change.HIGH)
			{
				_color = Change.LOW;
			}
			
			// Resetting here makes each interval count from the last swap.
			time= Time.time;
		}	
	}
	#endregion
}
