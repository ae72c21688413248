/*
 * Drives one reel of a three-reel slot machine. The reels are objects named Row1, Row2 and Row3.
 * Each reel scrolls downward in fixed steps for a set time, then snaps to a result position. Row1
 * stops first and writes the result values for all three rows, and its _luckyNo controls how far
 * apart those values can fall; Row2 and Row3 wait for Row1 to stop before they stop and take their
 * values. When all three have stopped on the same value with _rotateslot set, one reward prefab is
 * spawned under _parentOfAllCoins and the flags are cleared. The rows share state only through
 * each other's public fields, found by object name on every fixed step.
 */
using UnityEngine;

public class RotateSlots : MonoBehaviour {
	/// <summary>
	/// Distance in world units moved down on each FixedUpdate while the spin timer runs, so the
	/// travel depends on the fixed step rate rather than the frame rate.
	/// </summary>
	public int _speed = 50;
	/// <summary>
	/// Seconds after Start during which the reel keeps scrolling; after that it stops as soon as it
	/// is allowed to.
	/// </summary>
	public float _timeInterval = 2.0f;
	private Vector3 m_prePosition;
	public float m_time;
	public bool m_run = true;
	/// <summary>
	/// Spread of the result values, read only on Row1: 0 makes all three rows equal, and each
	/// higher step up to 9 widens the range each row draws from on its own. Values outside 0 to 9,
	/// such as the default 10, match no case, so m_value keeps whatever it already held.
	/// </summary>
	public int _luckyNo = 10;
	private Transform _transform;
	/// <summary>
	/// Result index for this row, written by Row1 for all three rows; it sets the stop position as
	/// that many steps of 180 units below the start.
	/// </summary>
	public int m_value;
	
	/// <summary>
	/// Copy of m_value taken when the row stops; the match check compares this field across the
	/// rows.
	/// </summary>
	public int _value;
	/// <summary>
	/// Must be true on all three rows for a match to pay out; the payout clears it on all three so
	/// one result pays once.
	/// </summary>
	public bool _rotateslot;
	/// <summary>
	/// Reward prefabs: three for each result value 0 to 7 in order (first for 0 through eight for
	/// 7), of which one is picked at random, plus a single prefab each for values 8 and 9.
	/// </summary>
	public Transform _first1,_first2,_first3,_second1,_second2,_second3,_third1,_third2,_third3,_four1,_four2,_four3,_five1,_five2,_five3,_six1,_six2,_six3,_seven1,_seven2,_seven3,_eight1,_eight2,_eight3,_coinGroup5,_silverCoinGroup2;
	public Transform _parentOfAllCoins;
	/// <summary>
	/// Random pick of 1 to 3 choosing among a value's three prefabs.
	/// </summary>
	int k;
	
	
	// Use this for initialization
	void Start () {
		
		// Caches the transform and records the rest position and start time; the spin lasts
		// _timeInterval from here, and every stop is measured from m_prePosition.
		_transform = transform;
		m_prePosition = _transform.position;
		m_time = Time.time;
		
	}
	/// <summary>
	/// Needs scene objects named Row1, Row2 and Row3, each with this component; GameObject.Find
	/// returns null for a missing name and the following GetComponent call throws.
	/// </summary>
	void FixedUpdate()
	{
		// Scroll while the timer runs. Once it expires, a row other than Row1 neither scrolls nor
		// stops until Row1 has stopped, so it holds still in the meantime.
		if(Time.time - m_time < _timeInterval && m_run )
		{
			_transform.Translate(0.0f,-_speed,0.0f);
		}
		else if(m_run && (this.gameObject.name == "Row1" || !GameObject.Find("Row1").GetComponent<RotateSlots>().m_run))
		{
			
			// Draws a base lucky in [0, 9 - _luckyNo) and gives each row its own value in [lucky,
			// lucky + _luckyNo + 1), so results never exceed 8 except with _luckyNo 9. Example:
			// _luckyNo 2 with lucky 4 lets each row land on 4, 5 or 6.
			switch(_luckyNo)
			{
			case 0:
				int lucky = Random.Range(0,9);
				// Only Row1 writes the values. Row2 and Row3 stop only once Row1 has, so they copy
				// this spin's value into _value.
				if(this.gameObject.name == "Row1")
				{
					// The int overload of Random.Range excludes its upper bound, so a range of one
					// always returns lucky and all three rows match.
					GameObject.Find("Row1").GetComponent<RotateSlots>().m_value = Random.Range(lucky,lucky+1);
					GameObject.Find("Row2").GetComponent<RotateSlots>().m_value = Random.Range(lucky,lucky+1);
					GameObject.Find("Row3").GetComponent<RotateSlots>().m_value = Random.Range(lucky,lucky+1);
				}
				break;
			case 1:
				int lucky1 = Random.Range(0,8);
				if(this.gameObject.name == "Row1")
				{
					GameObject.Find("Row1").GetComponent<RotateSlots>().m_value = Random.Range(lucky1,lucky1+2);
					GameObject.Find("Row2").GetComponent<RotateSlots>().m_value = Random.Range(lucky1,lucky1+2);
					GameObject.Find("Row3").GetComponent<RotateSlots>().m_value = Random.Range(lucky1,lucky1+2);
				}
				break;
			case 2:
				int lucky2 = Random.Range(0,7);
				if(this.gameObject.name == "Row1")
				{
					GameObject.Find("Row1").GetComponent<RotateSlots>().m_value = Random.Range(lucky2,lucky2+3);
					GameObject.Find("Row2").GetComponent<RotateSlots>().m_value = Random.Range(lucky2,lucky2+3);
					GameObject.Find("Row3").GetComponent<RotateSlots>().m_value = Random.Range(lucky2,lucky2+3);
				}
				break;
			case 3:
				int lucky3 = Random.Range(0,6);
				if(this.gameObject.name == "Row1")
				{
					GameObject.Find("Row1").GetComponent<RotateSlots>().m_value = Random.Range(lucky3,lucky3+4);
					GameObject.Find("Row2").GetComponent<RotateSlots>().m_value = Random.Range(lucky3,lucky3+4);
					GameObject.Find("Row3").GetComponent<RotateSlots>().m_value = Random.Range(lucky3,lucky3+4);
				}
				break;
			case 4:
				int lucky4 = Random.Range(0,5);
				if(this.gameObject.name == "Row1")
				{
					GameObject.Find("Row1").GetComponent<RotateSlots>().m_value = Random.Range(lucky4,lucky4+5);
					GameObject.Find("Row2").GetComponent<RotateSlots>().m_value = Random.Range(lucky4,lucky4+5);
					GameObject.Find("Row3").GetComponent<RotateSlots>().m_value = Random.Range(lucky4,lucky4+5);
				}
				break;
			case 5:
				int lucky5 = Random.Range(0,4);
				if(this.gameObject.name == "Row1")
				{
					GameObject.Find("Row1").GetComponent<RotateSlots>().m_value = Random.Range(lucky5,lucky5+6);
					GameObject.Find("Row2").GetComponent<RotateSlots>().m_value = Random.Range(lucky5,lucky5+6);
					GameObject.Find("Row3").GetComponent<RotateSlots>().m_value = Random.Range(lucky5,lucky5+6);
				}
				break;
			case 6:
				int lucky6 = Random.Range(0,3);
				if(this.gameObject.name == "Row1")
				{
					GameObject.Find("Row1").GetComponent<RotateSlots>().m_value = Random.Range(lucky6,lucky6+7);
					GameObject.Find("Row2").GetComponent<RotateSlots>().m_value = Random.Range(lucky6,lucky6+7);
					GameObject.Find("Row3").GetComponent<RotateSlots>().m_value = Random.Range(lucky6,lucky6+7);
				}
				break;
			case 7:
				int lucky7 = Random.Range(0,2);
				if(this.gameObject.name == "Row1")
				{
					GameObject.Find("Row1").GetComponent<RotateSlots>().m_value = Random.Range(lucky7,lucky7+8);
					GameObject.Find("Row2").GetComponent<RotateSlots>().m_value = Random.Range(lucky7,lucky7+8);
					GameObject.Find("Row3").GetComponent<RotateSlots>().m_value = Random.Range(lucky7,lucky7+8);
				}
				break;
			case 8:
				// A range of (0, 1) always yields 0, so cases 8 and 9 draw from 0 to 8 and from 0
				// to 9.
				int lucky8 = Random.Range(0,1);
				if(this.gameObject.name == "Row1")
				{
					GameObject.Find("Row1").GetComponent<RotateSlots>().m_value = Random.Range(lucky8,lucky8+9);
					GameObject.Find("Row2").GetComponent<RotateSlots>().m_value = Random.Range(lucky8,lucky8+9);
					GameObject.Find("Row3").GetComponent<RotateSlots>().m_value = Random.Range(lucky8,lucky8+9);
				}
				break;
			case 9:
				int lucky9 = Random.Range(0,1);
				if(this.gameObject.name == "Row1")
				{
					GameObject.Find("Row1").GetComponent<RotateSlots>().m_value = Random.Range(lucky9,lucky9+10);
					GameObject.Find("Row2").GetComponent<RotateSlots>().m_value = Random.Range(lucky9,lucky9+10);
					GameObject.Find("Row3").GetComponent<RotateSlots>().m_value = Random.Range(lucky9,lucky9+10);
				}
				break;
			}
			// On Row2 and Row3 the switch above writes nothing, so their own _luckyNo has no
			// effect on the result.
			_value = m_value;
			
			// Snaps to the result whatever point the scroll had reached: value 3 places the strip
			// 540 units below its start.
			_transform.position = m_prePosition-new Vector3(0.0f,180*m_value,0.0f);
			// With m_run false neither branch above runs again, so the row stays where it is until
			// m_run and m_time are changed.
			m_run = false;
			print (m_value);
		}
		
		
		// Sends the strip back to its start once it goes below y = -1620, which is nine steps of
		// 180; with a start at y = 0, a stop on value 9 lands exactly on -1620 and is kept.
		if(_transform.position.y < -1620)
		{
			_transform.position = m_prePosition;
		}
		
		
		
		
		// Every row runs this check on each step. A row that has not stopped still has m_run true,
		// so a partial stop never matches, and the three _rotateslot flags let only the first row
		// that sees a three-way match pay it.
		if(GameObject.Find("Row1").GetComponent<RotateSlots>().m_run == false && 
		   GameObject.Find("Row2").GetComponent<RotateSlots>().m_run == false && 
		   GameObject.Find("Row3").GetComponent<RotateSlots>().m_run == false && 
		   GameObject.Find("Row1").GetComponent<RotateSlots>()._value == GameObject.Find("Row2").GetComponent<RotateSlots>()._value && 
		   GameObject.Find("Row2").GetComponent<RotateSlots>()._value == GameObject.Find("Row3").GetComponent<RotateSlots>()._value &&
		   GameObject.Find("Row1").GetComponent<RotateSlots>()._rotateslot  == true && 
		   GameObject.Find("Row2").GetComponent<RotateSlots>()._rotateslot  == true && 
		   GameObject.Find("Row3").GetComponent<RotateSlots>()._rotateslot  == true)
			
			
			{
			
			
			GameObject.Find("Row1").GetComponent<RotateSlots>()._rotateslot  = false;
			GameObject.Find("Row2").GetComponent<RotateSlots>()._rotateslot  = false;
			GameObject.Find("Row3").GetComponent<RotateSlots>()._rotateslot  = false;
			
			
			// All three values are equal here, so Row1's value stands for the result.
			switch(GameObject.Find("Row1").GetComponent<RotateSlots>()._value)
			{
			case 0:
				// Random.Range(1, 4) gives 1, 2 or 3, one per prefab below; every reward spawns at
				// the same fixed world position.
				k = Random.Range (1,4);
				switch(k)
				{
				case 1:
					Transform reward = Instantiate(_first1,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					reward.parent = _parentOfAllCoins;
					break;
				case 2:
					Transform reward1 = Instantiate(_first2,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					reward1.parent = _parentOfAllCoins;
					break;
				case 3:
					Transform reward2 = Instantiate(_first3,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					reward2.parent = _parentOfAllCoins;
					break;
					
				}
				print ("nice 0");
				break;
			
				
			case 1:
				
				k = Random.Range (1,4);
				switch(k)
				{
				case 1:
					Transform reward = Instantiate(_second1,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					reward.parent = _parentOfAllCoins;
					break;
				case 2:
					Transform reward1 = Instantiate(_second2,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					reward1.parent = _parentOfAllCoins;
					break;
				case 3:
					Transform reward2 = Instantiate(_second3,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					reward2.parent = _parentOfAllCoins;
					break;
					
				}
				print ("nice 1");
				break;
				
				
			case 2:
				
				k = Random.Range (1,4);
				switch(k)
				{
				case 1:
					Transform reward = Instantiate(_third1,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					reward.parent = _parentOfAllCoins;
					break;
				case 2:
					Transform reward1 = Instantiate(_third2,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					reward1.parent = _parentOfAllCoins;
					break;
				case 3:
					Transform reward2 = Instantiate(_third3,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					reward2.parent = _parentOfAllCoins;
					break;
					
				}
				print ("nice 2");
				break;
			case 3:
				
				k = Random.Range (1,4);
				switch(k)
				{
				case 1:
					Transform reward = Instantiate(_four1,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					reward.parent = _parentOfAllCoins;
					break;
				case 2:
					Transform reward1 = Instantiate(_four2,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					reward1.parent = _parentOfAllCoins;
					break;
				case 3:
					Transform reward2 = Instantiate(_four3,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					reward2.parent = _parentOfAllCoins;
					break;
					
				}
				print ("nice 3");
				break;
				
			case 4:
			
				k = Random.Range (1,4);
				switch(k)
				{
				case 1:
					Transform reward = Instantiate(_five1,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					reward.parent = _parentOfAllCoins;
					break;
				case 2:
					Transform reward1 = Instantiate(_five2,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					reward1.parent = _parentOfAllCoins;
					break;
				case 3:
					Transform reward2 = Instantiate(_five3,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					reward2.parent = _parentOfAllCoins;
					break;
					
				}
				print ("nice 4");
				break;
				
				
				
			case 5:
				k = Random.Range (1,4);
				switch(k)
				{
				case 1:
					Transform reward = Instantiate(_six1,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					reward.parent = _parentOfAllCoins;
					break;
				case 2:
					Transform reward1 = Instantiate(_six2,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					reward1.parent = _parentOfAllCoins;
					break;
				case 3:
					Transform reward2 = Instantiate(_six3,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					reward2.parent = _parentOfAllCoins;
					break;
					
				}
				print ("nice 5");
				break;
				
				
			case 6:
				k = Random.Range (1,4);
				switch(k)
				{
				case 1:
					Transform reward = Instantiate(_seven1,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					reward.parent = _parentOfAllCoins;
					break;
				case 2:
					Transform reward1 = Instantiate(_seven2,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					reward1.parent = _parentOfAllCoins;
					break;
				case 3:
					Transform reward2 = Instantiate(_seven3,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					reward2.parent = _parentOfAllCoins;
					break;
					
				}
				print ("nice 6");
				break;
				
				
			case 7:
				k = Random.Range (1,4);
				switch(k)
				{
				case 1:
					Transform reward = Instantiate(_eight1,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					reward.parent = _parentOfAllCoins;
					break;
				case 2:
					Transform reward1 = Instantiate(_eight2,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					reward1.parent = _parentOfAllCoins;
					break;
				case 3:
					Transform reward2 = Instantiate(_eight3,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					reward2.parent = _parentOfAllCoins;
					break;
					
				}
				print ("nice 7");
				break;
				
			// Values 8 and 9 each spawn one fixed prefab; 9 can only come up when Row1's _luckyNo
			// is 9.
			case 8:
				
				Transform reward8 = Instantiate(_coinGroup5,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
				reward8.parent = _parentOfAllCoins;
				print ("nice 8");
				break;
			
			case 9:
				
				Transform reward9 = Instantiate(_silverCoinGroup2,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
				reward9.parent = _parentOfAllCoins;
				print ("nice 9");
				break;
				
				
				
				
			}
			
		}
	}
}
