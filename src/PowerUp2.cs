/*
 * Keeps a saved count of this power-up, read from PlayerPrefs in Awake and written back on pause
 * and quit. While _powetUp2 is set, it lowers three left and three right gate transforms toward
 * one shared height in staggered pairs. Once the duration has passed, it raises each gate back to
 * the height it had at Start. A single timer, advanced every frame and measured from time, drives
 * both phases. If the flag is set while that timer already exceeds _timeDurationForPowerUp2, the
 * flag is cleared on the same frame.
 */
using UnityEngine;

public class PowerUp2 : MonoBehaviour {

	public float _speed = 2;
	public float _yPositionOfPowerUp2 = 1;
	public float _timeAtWhichPowerUpStart;
	public Transform _left1;
	public Transform _left2;
	public Transform _left3;
	
	public Transform _right1;
	public Transform _right2;
	public Transform _right3;
	 
	public bool _powetUp2;
	
	private Vector3 _positionleft1;
	private Vector3 _positionLeft2;
	private Vector3 _positionLeft3;
	
	
	
	private Vector3 _positionright1;
	private Vector3 _positionright2;
	private Vector3 _positionright3;
	
	private float time;
	private float _yPositionOfLeft1;
	private float	_ypositionOfleft2;
	private float	_ypositionOfLeft3;
	
	private float	_ypostionOfRight1;
	private float	_ypositionOfRight2;
	private float	_ypositionOfRight3;
	
	/// <summary>
	/// This is the delay between pairs: with this value and time at 0, the first pair starts moving
	/// after 0.2 s, the second after 0.4 s and the third after 0.6 s.
	/// </summary>
	private float _timeDurationForShortInterval = 0.2f;
	public float _timeDurationForPowerUp2 = 10f;
	
	public int _noOfPowerUp2;
	
	public GameObject _wallSound;
	
	void Awake()
	{
		// FirstLoadPowerUp2 at 0 marks the first run; it grants one extra power-up over the saved
		// count and sets the flag so the bonus is given once.
		if(PlayerPrefs.GetInt("FirstLoadPowerUp2")==0)
		{
			_noOfPowerUp2 = PlayerPrefs.GetInt("PowerUp2")+1;
			PlayerPrefs.SetInt("FirstLoadPowerUp2",1);
		}
		else
		{
			_noOfPowerUp2 = PlayerPrefs.GetInt("PowerUp2");
		}
		
	}
	// Use this for initialization
	void Start () {
		
		// These resting heights are the return targets, so Start must run before any power-up
		// ends.
		_yPositionOfLeft1 = _left1.position.y;
		_ypositionOfleft2 = _left2.position.y;
		_ypositionOfLeft3 = _left3.position.y;
		_ypostionOfRight1 = _right1.position.y;
		_ypositionOfRight2 = _right2.position.y;
		_ypositionOfRight3 = _right3.position.y;
	}
	
	// Update is called once per frame
	void Update () {
		
		// The timer keeps counting whether or not the power-up is active; with the default 10 s
		// duration, the flag is cleared once it goes past 10.
		_timeAtWhichPowerUpStart+=Time.deltaTime;
		
		
		if(_timeAtWhichPowerUpStart > _timeDurationForPowerUp2)
		{
			_powetUp2 = false;
		}
		
		if(_powetUp2)
		{
			///the up for the all gates which gos down.,
			if((_timeAtWhichPowerUpStart-time )> _timeDurationForShortInterval)
			{
				// Mathf.MoveTowards moves at most _speed units per second toward
				// _yPositionOfPowerUp2 without overshooting; at speed 2, a gate 3 units away takes
				// 1.5 s to arrive.
				_positionleft1.Set(_left1.position.x, Mathf.MoveTowards(_left1.position.y,_yPositionOfPowerUp2,Time.deltaTime * _speed),_left1.position.z);
				_left1.position = _positionleft1;
			}
			if((_timeAtWhichPowerUpStart-time )> ( 2f * _timeDurationForShortInterval))
			{
				_positionLeft2.Set(_left2.position.x, Mathf.MoveTowards(_left2.position.y,_yPositionOfPowerUp2,Time.deltaTime * _speed),_left2.position.z);
				_left2.position = _positionLeft2;
			}
			if((_timeAtWhichPowerUpStart-time )> (3f * _timeDurationForShortInterval))
			{
				_positionLeft3.Set(_left3.position.x, Mathf.MoveTowards(_left3.position.y,_yPositionOfPowerUp2,Time.deltaTime * _speed),_left3.position.z);
				_left3.position = _positionLeft3;
			}
			
			// The right gates use the same delays as the left ones, so each left gate moves
			// together with its right counterpart.
			if((_timeAtWhichPowerUpStart -time )> (_timeDurationForShortInterval))
			{
				_positionright1.Set(_right1.position.x, Mathf.MoveTowards(_right1.position.y,_yPositionOfPowerUp2,Time.deltaTime * _speed),_right1.position.z);
				_right1.position = _positionright1;
			}
			if((_timeAtWhichPowerUpStart - time)> ( 2f * _timeDurationForShortInterval))
			{
				_positionright2.Set(_right2.position.x, Mathf.MoveTowards(_right2.position.y,_yPositionOfPowerUp2,Time.deltaTime * _speed),_right2.position.z);
				_right2.position = _positionright2;
			}
			if((_timeAtWhichPowerUpStart - time)> (3f * _timeDurationForShortInterval))
			{
				_positionright3.Set(_right3.position.x, Mathf.MoveTowards(_right3.position.y,_yPositionOfPowerUp2,Time.deltaTime * _speed),_right3.position.z);
				_right3.position = _positionright3;
			}
		}
		///the left for the all gates which gos up............
		else
		{
			// The return delays add the full duration, so with defaults and time at 0, the first
			// pair rises after 10.2 s, the second after 10.4 s and the third after 10.6 s. Between
			// 10 s and 10.2 s, the gates hold still.
			if(( _timeAtWhichPowerUpStart - time )> ( _timeDurationForShortInterval + _timeDurationForPowerUp2))
			{
				_positionleft1.Set(_left1.position.x, Mathf.MoveTowards(_left1.position.y,_yPositionOfLeft1,Time.deltaTime * _speed),_left1.position.z);
				_left1.position = _positionleft1;
			}
			if(( _timeAtWhichPowerUpStart -time )> (2f * _timeDurationForShortInterval+_timeDurationForPowerUp2))
			{
				_positionLeft2.Set(_left2.position.x, Mathf.MoveTowards(_left2.position.y,_ypositionOfleft2,Time.deltaTime * _speed),_left2.position.z);
				_left2.position = _positionLeft2;
			}
			if(( _timeAtWhichPowerUpStart - time)> (3f * _timeDurationForShortInterval+_timeDurationForPowerUp2))
			{
				_positionLeft3.Set(_left3.position.x, Mathf.MoveTowards(_left3.position.y,_ypositionOfLeft3,Time.deltaTime * _speed),_left3.position.z);
				_left3.position = _positionLeft3;
			}
			
			if(( _timeAtWhichPowerUpStart - time)> ( _timeDurationForShortInterval + _timeDurationForPowerUp2))
			{
				_positionright1.Set(_right1.position.x, Mathf.MoveTowards(_right1.position.y,_ypostionOfRight1,Time.deltaTime * _speed),_right1.position.z);
				_right1.position = _positionright1;
			}
			if(( _timeAtWhichPowerUpStart - time)> ( 2f * _timeDurationForShortInterval + _timeDurationForPowerUp2))
			{
				_positionright2.Set(_right2.position.x, Mathf.MoveTowards(_right2.position.y,_ypositionOfRight2,Time.deltaTime * _speed),_right2.position.z);
				_right2.position = _positionright2;
			}
			if(( _timeAtWhichPowerUpStart - time)> (3f * _timeDurationForShortInterval + _timeDurationForPowerUp2))
			{
				_positionright3.Set(_right3.position.x, Mathf.MoveTowards(_right3.position.y,_ypositionOfRight3,Time.deltaTime * _speed),_right3.position.z);
				_right3.position = _positionright3;
			}
		}
	}
	
	/// <summary>
	/// Saving on pause as well as on quit stores the count even when the app is closed from the
	/// background without a quit event.
	/// </summary>
	void OnApplicationPause()
	{
		SaveData();
	}
	void OnApplicationQuit()
	{
		SaveData();
	}
	
	public void SaveData()
	{
		// The stored count already includes any first-run bonus from Awake, so the next launch
		// reads it back through the else branch.
		PlayerPrefs.SetInt("PowerUp2",_noOfPowerUp2);
	}
}
