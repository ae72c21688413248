/*
 * Runs a three-reel slot spin and pays out on a triple match. init rolls a symbol range, enables
 * SlotTranslate scrolling on every reel and plays the spin sound. Update then stops reel 1 after
 * _timeInterval seconds, reel 2 one second later and reel 3 a second after that. Each stop snaps
 * the reel to its starting y minus 180 per symbol index and plays a stop sound. _slotRotate steps
 * FIRST, SECOND, THIRD, NONE so that each stop runs once, and after the third stop matching
 * indexes spawn a prize from _item under _coinParent.
 */
using UnityEngine;

public class SlotRotateScript : MonoBehaviour {
	
	//transforms
	public Transform _slot1;
	public Transform _slot2;
	public Transform _slot3;

	//time
	private float time = 0.0f;

	//intial position
	private float m_slot1yPosition;
	private float m_slot2yPosition;
	private float m_slot3yPosition;
	
	/// <summary>
	/// Stop-sequence state: FIRST, SECOND and THIRD name the next reel Update will stop, and NONE
	/// means idle.
	/// </summary>
	public enum Rotate
		{
		NONE,
		FIRST,
		SECOND,
		THIRD
			}
			
	/// <summary>
	/// new Rotate() is the default value NONE, so no reel stops until init sets FIRST.
	/// </summary>
	public Rotate _slotRotate = new Rotate();
	
	//random Value
	private int randomSlotValue1 = 0;
	private int randomSlotValue2 = 0;
	private int randomSlotValue3 = 0;
	
	/// <summary>
	/// Seconds from init until reel 1 stops; reels 2 and 3 stop at this plus 1 and plus 2 seconds.
	/// </summary>
	public float _timeInterval = 3.0f;
	
	/// <summary>
	/// Width of the symbol range each reel draws from; a narrower range makes three equal indexes
	/// likelier, and a width of 0 or 1 forces a match.
	/// </summary>
	public int _probabilityBased = 0;
	
	public Transform[] _item;
	
	/// <summary>
	/// Lowest symbol index of the current spin, set in init.
	/// </summary>
	int valueRandom = 0;
	
	public Vector3 _placeWhereInstantiate = new Vector3(0.033f, 0.23f, 0.2f);
	
	public Transform _coinParent;
	
	public Transform _slotSound;
	
	public Transform _slotStopSound1;
	public Transform _slotStopSound2;
	public Transform _slotStopSound3;

	public int _probabilityUpgrate1;
	
	public int _probabilityUpgrate2;
	
	public int _probabilityUpgrate3;

	public int _probabilityUpgrate4;

	int m_slotForCheckCondition = 0;

	// Use this for initialization
	void Start () {
	// Starting heights are the base for every stop, so each reel lands a whole number of 180-unit
	// symbols below where it began.
	m_slot1yPosition = this._slot1.position.y;
	m_slot2yPosition = this._slot2.position.y;
	m_slot3yPosition = this._slot3.position.y;
			
	}
	
	// Update is called once per frame
	void Update () {
		
		// time is stamped by init, so this measures seconds since the spin began; with
		// _timeInterval 3, reel 1 stops on the first frame past 3 s.
		if((Time.time - time > _timeInterval) && _slotRotate == Rotate.FIRST){
			// Integer Random.Range excludes the upper bound: valueRandom 4 and width 3 give 4, 5
			// or 6, and width 0 returns valueRandom itself.
			randomSlotValue1 =  Random.Range(valueRandom,valueRandom + _probabilityBased);

			// Scrolling is switched off first so SlotTranslate does not move the reel away from
			// the position set next.
			this._slot1.gameObject.GetComponent<SlotTranslate> ().enabled = false;
			// Each symbol is 180 units, so index 2 puts the reel 360 below its start height.
			this._slot1.position = new Vector3 (this._slot1.position.x,(m_slot1yPosition - (randomSlotValue1 * 180)),this._slot1.position.z);
			// Advancing the state keeps this block from running again on later frames.
			_slotRotate = Rotate.SECOND;
			Instantiate(_slotStopSound1);
		}
		
		if((Time.time - time > (_timeInterval + 1)) && _slotRotate == Rotate.SECOND){
			randomSlotValue2 =  Random.Range(valueRandom,valueRandom + _probabilityBased);
			
	
			this._slot2.gameObject.GetComponent<SlotTranslate> ().enabled = false;
			this._slot2.position = new Vector3 (this._slot2.position.x,(m_slot2yPosition - (randomSlotValue2 * 180)),this._slot2.position.z);
			_slotRotate = Rotate.THIRD;
			Instantiate(_slotStopSound2);
			
		}
		if((Time.time - time > (_timeInterval + 2)) && _slotRotate == Rotate.THIRD){
			
			
			randomSlotValue3 =  Random.Range(valueRandom,valueRandom + _probabilityBased);
			
			this._slot3.gameObject.GetComponent<SlotTranslate> ().enabled = false;
			this._slot3.position = new Vector3 (this._slot3.position.x,(m_slot3yPosition - (randomSlotValue3 * 180)),this._slot3.position.z);
			// NONE ends the sequence, so the prize check below runs once, after all three indexes
			// are set.
			_slotRotate = Rotate.NONE;
			Instantiate(_slotStopSound3);
			instatiateObject();
		}
			
	}
	
	/// <summary>
	/// Rolls this spin's range width, restarts scrolling on all three reels and plays the spin
	/// sound.
	/// </summary>
	void RotateSlot(){


		initForSlot ();


		this._slot1.gameObject.GetComponent<SlotTranslate>().enabled = true;
		this._slot2.gameObject.GetComponent<SlotTranslate>().enabled = true;
		this._slot3.gameObject.GetComponent<SlotTranslate>().enabled = true;

		Instantiate(_slotSound);

	}
	
	/// <summary>
	/// Pays out only when all three reels show the same index n, spawning one of _item[3n],
	/// _item[3n+1] or _item[3n+2] at random; a triple 4, for example, picks from _item[12] to
	/// _item[14]. Covering index 9 takes 30 entries in _item.
	/// </summary>
	void instatiateObject(){
		
		if(randomSlotValue1 == randomSlotValue2 && randomSlotValue2 == randomSlotValue3){
			switch(randomSlotValue1){
				
			case 0:
				int i = Random.Range(0,3);
				switch(i){
				case 0:
					// Each prize appears at _placeWhereInstantiate with no rotation and is
					// parented under _coinParent.
					Transform o = Instantiate(_item[0],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o.parent = _coinParent;
					break;
				case 1:
					Transform o1 = Instantiate(_item[1],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o1.parent = _coinParent;
					break;
				case 2:
					Transform o2 = Instantiate(_item[2],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o2.parent = _coinParent;
					break;
					
				}
				
				break;


			case 1:
                    int i1 = Random.Range(0, 3);
				switch(i1){
				case 0:
					Transform o3 = Instantiate(_item[3],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o3.parent = _coinParent;
					break;
				case 1:
					Transform o4 = Instantiate(_item[4],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o4.parent = _coinParent;
					break;
				case 2:
					Transform o5 = Instantiate(_item[5],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o5.parent = _coinParent;
					break;
					
				}
				
				break;


			case 2:
				int i2 = Random.Range(0, 3);
				switch(i2){
				case 0:
					Transform o6 = Instantiate(_item[6],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o6.parent = _coinParent;
					break;
				case 1:
					Transform o7 = Instantiate(_item[7],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o7.parent = _coinParent;
					break;
				case 2:
					Transform o8 = Instantiate(_item[8],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o8.parent = _coinParent;
					break;
					
				}
				break;


			case 3:
				int i3 = Random.Range(0, 3);
				switch(i3){
				case 0:
					Transform o9 = Instantiate(_item[9],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o9.parent = _coinParent;
					break;
				case 1:
					Transform o10 = Instantiate(_item[10],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o10.parent = _coinParent;
					break;
				case 2:
					Transform o11 = Instantiate(_item[11],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o11.parent = _coinParent;
					break;
					
				}
				break;
				

			case 4:
				int i4 = Random.Range(0, 3);
				switch(i4){
				case 0:
					Transform o12 = Instantiate(_item[12],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o12.parent = _coinParent;
					break;
				case 1:
					Transform o13 = Instantiate(_item[13],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o13.parent = _coinParent;
					break;
				case 2:
					Transform o14 = Instantiate(_item[14],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o14.parent = _coinParent;
					break;
					
				}
				
				break;


			case 5:
				int i5 = Random.Range(0, 3);
				switch(i5){
				case 0:
					Transform o15 = Instantiate(_item[15],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o15.parent = _coinParent;
					break;
				case 1:
					Transform o16 = Instantiate(_item[16],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o16.parent = _coinParent;
					break;
				case 2:
					Transform o17 = Instantiate(_item[17],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o17.parent = _coinParent;
					break;
					
				}
				break;

			case 6:
				int i6 = Random.Range(0, 3);
				switch(i6){
				case 0:
					Transform o18 = Instantiate(_item[18],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o18.parent = _coinParent;
					break;
				case 1:
					Transform o19 = Instantiate(_item[19],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o19.parent = _coinParent;
					break;
				case 2:
					Transform o20 = Instantiate(_item[20],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o20.parent = _coinParent;
					break;
					
				}
				
				break;

			case 7:
				int i7 = Random.Range(0, 3);
				switch(i7){
				case 0:
					Transform o21 = Instantiate(_item[21],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o21.parent = _coinParent;
					break;
				case 1:
					Transform o22 = Instantiate(_item[22],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o22.parent = _coinParent;
					break;
				case 2:
					Transform o23 = Instantiate(_item[23],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o23.parent = _coinParent;
					break;
					
				}
				
				break;


			case 8:
				int i8 = Random.Range(0, 3);
				switch(i8){
				case 0:
					Transform o24 = Instantiate(_item[24],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o24.parent = _coinParent;
					break;
				case 1:
					Transform o25 = Instantiate(_item[25],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o25.parent = _coinParent;
					break;
				case 2:
					Transform o26 = Instantiate(_item[26],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o26.parent = _coinParent;
					break;
					
				}
				
				break;


			case 9:
				int i9 = Random.Range(0, 3);
				switch(i9){
				case 0:
					Transform o27 = Instantiate(_item[27],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o27.parent = _coinParent;
					break;
				case 1:
					Transform o28 = Instantiate(_item[28],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o28.parent = _coinParent;
					break;
				case 2:
					Transform o29 = Instantiate(_item[29],_placeWhereInstantiate,Quaternion.identity) as Transform;
					o29.parent = _coinParent;
					break;
					
				}
				
				break;
				
			}
			
			
		}
	}
	
	/// <summary>
	/// Calls RotateSlot first, which sets _probabilityBased, so the spread of this spin comes from
	/// the current upgrade level.
	/// </summary>
	public void init(){
		RotateSlot();
		// Keeps valueRandom plus width at most 10, so indexes stay within 0 to 9; width 3 gives a
		// start of 0 to 6 and symbols up to 8.
		valueRandom = Random.Range(0,(10 - _probabilityBased));
		
		
		// FIRST together with a fresh timestamp starts the stop countdown that Update runs.
		_slotRotate = Rotate.FIRST;
		time = Time.time;
	}


	public void initForSlot(){

		// The Upgrate4 level sets the width: level 0 draws 0 to 4, level 1 draws 0 to 3, level 2
		// draws 1 or 2, and levels 3 and 4 draw 0 to 2; any other stored value keeps the previous
		// width.
		switch(PlayerPrefs.GetInt("Upgrate4")){
		
		case 0:
			_probabilityBased = Random.Range(0,5);
			break;
		case 1:
			_probabilityBased = Random.Range(0,4);
			break;
		
		case 2:
			_probabilityBased = Random.Range(1,3);
			break;
		
		case 3:
			_probabilityBased = Random.Range(0,3);
			break;
		
		case 4:
			_probabilityBased = Random.Range(0,3);
			break;

		}

	}

}
