/*
 * Jitters the object diagonally for _timeInterval seconds from Start, flipping direction every
 * _timeWithdirectionChange seconds, then puts it back at its starting position and removes this
 * component.
 */
using UnityEngine;

public class CameraShakeEffect : MonoBehaviour 
{
	#region USER_PROPERTIES
	public float _timeInterval = 0.3f;
	public float _speed = 0.005f;
	public float _timeWithdirectionChange = 0.02f;
	#endregion		
	
	#region PRIVATE_PROPERTIES
	private float time;
	private Transform _transform;
	private float m_timeforShake;
	private Vector3 m_startPosition;
	#endregion
	
	#region MONODEVELOP_METHODS
	void Start () 
	{
		time = Time.time;
		_transform = this.transform;
		m_startPosition = _transform.position;
	}
		
	void Update () 
	{
		if(Time.time - time < _timeInterval)
		{
			if(Time.time - m_timeforShake < _timeWithdirectionChange)
			{
				// The step is _speed per frame, not scaled by Time.deltaTime.
				_transform.Translate(_speed,_speed,0);
			}
			else
			{
				_speed = -_speed;
				m_timeforShake = Time.time;
			}
		}
		else
		{
			_transform.position = m_startPosition;
			// Destroys only this component; the game object stays.
			Destroy(this);
		}
	}
	#endregion

}
