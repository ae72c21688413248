/*
 * Moves an object down each frame, counts each whole unit it falls, and wraps it back to the
 * origin once it drops below y -9. For _timeInterval seconds after a spin it moves freely. After
 * that it is held every frame at a height derived from its start height and count. Three instances
 * found by name share state: the Spin button resets the time, count and start heights of all
 * three. Each instance copies its count into one of three fields, chosen by _dozerCount.
 */
using UnityEngine;

public class RandomRotateDozer : MonoBehaviour {
	
	
	public float _speed = 5f;
	private Transform _transform;
	public Vector3 _startPosition;
	public Vector3 _startPositionForSecond;
	
	public float _timeInterval = 2f;
	
	public int _randomvalue ;
	public extraDozer _dozerCount;



private RandomRotateDozer  _scriptForFirst;
private RandomRotateDozer _scriptForsecond;
private RandomRotateDozer _scriptForThird;

public int _firstValue;
public int _secondValue;
public int _thirdvalue;

public int count;

public float time;

public enum extraDozer 
{
	firstType, secondType, thirdType
};
	// Use this for initialization
	void Start ()
	{
		// Setting time to -20 makes the interval check pass from the first frame, so the object
		// stays held at its snapped height until Spin is pressed.
		time  = -20f;
		_transform = transform;
		_startPosition = _transform.position;
		_startPositionForSecond = _transform.position;
		_randomvalue = 5;
		
		_scriptForFirst = GameObject.Find("test1").GetComponent<RandomRotateDozer>();
		_scriptForsecond = GameObject.Find("test2").GetComponent<RandomRotateDozer>();
		_scriptForThird = GameObject.Find("test3").GetComponent<RandomRotateDozer>();
		
		
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Whenever the object is more than 1 unit below the last marked height, the mark moves
		// down to it and count goes up by one.
		if(_transform.position.y-_startPositionForSecond.y <-1f)
		{
				_startPositionForSecond.y = _transform.position.y;
				count ++;
		}
		
		_transform.Translate(0f,-_speed * Time.deltaTime,0f);
		// On wrapping below -9, the object returns to the origin, both start heights reset to 0
		// and count rises by 2.
		if(_transform.position.y<-9f)
		{
			_transform.position = Vector3.zero;
			_startPosition = _transform.position;
			_startPositionForSecond.y = 0f;
			count = count + 2;
		}
		if((Time.time - time )>_timeInterval)
		{
		// For example, start y 0 and count 3 give -(4 % 10) = -4. C#'s % keeps the dividend's
		// sign, so a sum below zero makes the result positive.
		_transform.position = new Vector3(0f,-(1f+_startPosition.y +count )%10,0f);
			
			switch(_dozerCount)
			{
				case extraDozer.firstType:
					_firstValue = count;
					break;
				case extraDozer.secondType:
					_secondValue = count;
					break;
				case extraDozer.thirdType:
					_thirdvalue = count;
					break;
			}
		}
	}
	
	
	void OnGUI()
	{
		
		if(GUI.Button(new Rect(0f,8*Screen.height/10,2*Screen.width/10,1.5f*Screen.height/10f),"Spin"))
		{
				// Pressing Spin on any instance restarts all three and gives each this instance's
				// current height as its start height.
				_scriptForFirst.time = Time.time;
				_scriptForsecond.time = Time.time;
				_scriptForThird.time = Time.time;
			
				_scriptForFirst.count = 0;
				_scriptForsecond.count= 0;
				_scriptForThird.count = 0;
			
				_scriptForFirst._startPosition.y = _transform.position.y;
				_scriptForsecond._startPosition.y = _transform.position.y;
				_scriptForThird._startPosition.y = _transform.position.y;
				
				
				_scriptForFirst._startPositionForSecond.y = _transform.position.y;
				_scriptForsecond._startPositionForSecond.y = _transform.position.y;
				_scriptForThird._startPositionForSecond.y = _transform.position.y;
		}
	}

}
