/*
 * Lets the player place coins by clicking a collider tagged "wall", while _coinControls is ACTIVE.
 * Each placed coin takes one from TotalCoins and one from StarShowOnGUI's active count. When
 * either is empty it shows the coin-over popup and overlay instead. It also hides the _tabHere
 * hint on a wall click and reshows it after _timeInterval seconds without one.
 */
using UnityEngine;


public class CoinsAndTrigger : MonoBehaviour {	
	
	public StarShowOnGUI _activeCoins;	
	public TotalCoins coinScript;
	
	public Transform _tCoinsParent;
	private Transform coinsCreated;
	
	public GameObject _parentCoins;
	public Transform _coin;	
	public Transform _camera;		
	public Transform _trigger;
	public float _triggerSpeed;	
	public float _minXValue;
	public float _maxXValue;
	public float _minYValue;
	public float _maxYValue;
	public float _minZValue;
	public float _maxZValue;		
	float m_xValue;
	float m_yValue;
	float m_zValue;
	
	public ListOfCoins _coinList;
	
	int i; 
	
	public LevelManagement _levelmanage;		
	public Transform _coinOverPopUp;			
	public Transform _coinOverTransparent;
	public float _timeIntervalFornoCoinsPopUp = 0.1f;	
	float m_timeWhenCoinsAvailable;
	
	public Transform _coinParent;
	
	public Transform _tabHere;
	public ActiveControl _coinControls;
	public enum ActiveControl{ ACTIVE,NOTACTIVE};	
	
	bool m_tabHereHidden;
	public float _timeInterval = 60f;
	float time;
	
	public GameObject _coinAddedAudio;
	bool m_coinOver;
	
	public bool coinControls = true;
	
	float valueOfScreen;
	
	/// <summary>
	/// Done in Awake so coinScript is set before the first Update; it throws if no object named
	/// "Total Coins" exists.
	/// </summary>
	void Awake(){
		coinScript = GameObject.Find ("Total Coins").GetComponent<TotalCoins> ();
	}
	
	// Use this for initialization
	void Start () {		
		// Mouse y is measured from the bottom, so with 0 only clicks on the bottom pixel row are
		// ignored.
		valueOfScreen = 0;
		ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads, string.Empty);
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// With time starting at 0, the hint reappears 60 seconds (default) after the last wall
		// click or reshow.
		if(Time.time - time > _timeInterval)
		{
			_tabHere.gameObject.SetActive(true);
			time = Time.time;			
			m_tabHereHidden = false;
		}
		
		if(_coinControls == ActiveControl.ACTIVE)
		{			
			if(coinScript._totalCoinsRest > 0)
			{
				// Records the last frame with coins left; the popup delay below is measured from
				// it.
				m_timeWhenCoinsAvailable = Time.time;
											
			  if(coinScript._totalCoinsRest == 1 && GameObject.FindGameObjectWithTag("remove") != null)
			  {
				Destroy(GameObject.FindGameObjectWithTag("remove"));
			  }
				
				// m_coinOver is set on every frame at zero coins, so the coin-added sound plays
				// once, on the first frame the count is positive again.
				if(m_coinOver)
				{
					Instantiate(_coinAddedAudio);
					m_coinOver = false;
				}
		  }
			else
			{
					m_coinOver = true;
			}
						
			if (Input.GetMouseButtonDown (0)) {
				if(Input.mousePosition.y > valueOfScreen){
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				
				RaycastHit hit;
				
					if (Physics.Raycast (ray, out hit, 1000))
					{			
							if(hit.collider.tag == "wall"){
							m_xValue = hit.point.x;
							// Lifts the coin 0.1 up and 0.05 along z from the hit point.
							m_yValue = hit.point.y + 0.1f;
							
							m_zValue = hit.point.z + 0.05f;
							
							time = Time.time;									
								
							if(!m_tabHereHidden && GameObject.Find("coin Offline generationIn Limit(Clone)") == null){
							_tabHere.gameObject.SetActive(false);								
							m_tabHereHidden = true;
							}
	
							// Both the coinControls bool and the _coinControls enum must allow
							// placement.
							if(_activeCoins.totalActiveCoins > 0 && coinScript._totalCoinsRest > 0 && coinControls)	
							{								
								Transform hClone = Instantiate(_coin,new Vector3 (m_xValue,m_yValue,m_zValue), Quaternion.Euler(90,60,0)) as Transform;
								hClone.parent = _coinParent;
								coinScript.decreaseCoins();													
								_activeCoins.totalActiveCoins --;	
							}
							else if(GameObject.FindGameObjectWithTag("remove") == null &&
								 Time.time - m_timeWhenCoinsAvailable > _timeIntervalFornoCoinsPopUp)								
							{
								print("PupUp");							
								Instantiate(_coinOverPopUp, Vector3.zero, Quaternion.identity);
								Instantiate(_coinOverTransparent, Vector3.zero, Quaternion.identity);
							}
				}
			}
			}
		  }
		}
  }
	
	/// <summary>
	/// Clamps position to the range, e.g. (5, 0, 3) gives 3 and (-1, 0, 3) gives 0.
	/// </summary>
	public float changePosition(float position, float minposition, float maxposition)
		{
				float val = 0;
				if(position > maxposition)
					val = maxposition;
				else if(position < minposition)
					val = minposition;
				else
					val = position;							
				return val;
		}
}
