/*
 * Tracks the player's remaining coins. After the first run, Start restores the saved count plus
 * offline-generated coins, and init sets the regeneration interval from the Upgrate1 level. Each
 * frame, Update adds one coin per interval up to a cap set by Upgrate3 and marks coins NOTDRAW
 * when none remain. Update also reloads the saved count whenever _callFuctionForCheckValue is
 * raised.
 */
using UnityEngine;

public class TotalCoins : MonoBehaviour {
	
	public int _totalCoinsRest =0;

	//time for raise coins
	float time = 0.0f;

	float timeReset = 0.0f;

	//intervalTime
	public float _intervalForgenerateCoins = 30.0f;

	public OfflineCoinGeneration _offlineCoinGeneration ;

	public enum Coin
	{
		DRAW, NOTDRAW,
	}
	
	//enum for what Coin is being draw
	public Coin coinDraw = new Coin();
	//boolean for call fucntion
	public bool _callFuctionForCheckValue = false;
	

	//enum for coins
	
	public enum Coins
	{
		COIN5,
		COIN10,
		COIN20,
		COIN50,
		COIN100,
		COIN500,
		COIN1000,
		COIN5000,
		COIN10000,
		COIN50000,
		COIN100000,
		COIN500000,
		COIN1000000,
		COIN5000000,
	}

	public Coins _coinAchievment = new Coins();
	
	int m_CoinLimitValue = 0;

	public int _totalGcCoinInserted = 0;


	void Awake(){


		_intervalForgenerateCoins = _timeForCoinGeneration;



		// Each Upgrate3 level raises the regeneration cap by 5 above 50, so level 2 caps at 60.
		m_CoinLimitValue = PlayerPrefs.GetInt ("Upgrate3");

	}

	// Use this for initialization
	void Start () {

		time = Time.time;

		// The first key reads 0 until it is set just below, so a first run keeps the inspector
		// value.
		if(PlayerPrefs.GetInt("first") == 1){
			_totalCoinsRest = PlayerPrefs.GetInt("totalRestCoin") + _offlineCoinGeneration.totalCoinGeneration;
		}

		PlayerPrefs.SetInt("first",1);

		init ();
	}
	
	// Update is called once per frame
	void Update () {
		
		//if true
		if(_callFuctionForCheckValue){
			_totalCoinsRest = PlayerPrefs.GetInt("totalRestCoin");
			_callFuctionForCheckValue = false;
		}
		
		increaseCoinsWithTime();

		if(_totalCoinsRest <= 0){
			coinDraw = Coin.NOTDRAW;
		}
		
	}
	
	public void decreaseCoins(){
		_totalCoinsRest = _totalCoinsRest - 1;
	}
	
	void increaseCoinsWithTime(){
		if(Time.time - time > _intervalForgenerateCoins){
			
			// Coins at or above the cap are kept, but no more are added; the timer resets either
			// way.
			if(_totalCoinsRest < ((m_CoinLimitValue * 5) + 50)){
				
				_totalCoinsRest = _totalCoinsRest + 1;
				
			}
			
			time = Time.time;
		}
	
	}

	public float showTimeForNextCoins(){

		// Seconds until the next coin: with an interval of 30 and 12 s elapsed, it returns 18.
		return _intervalForgenerateCoins - (Time.time-time);
	}

	void OnDisable(){
		// Raising the flag makes the next Update replace this 2000 with the saved totalRestCoin.
		_totalCoinsRest = 2000;
		_callFuctionForCheckValue = true;
	}

	void OnApplicationPause(){
		_totalGcCoinInserted = PlayerPrefs.GetInt ("TotalGcCoins");
		PlayerPrefs.SetInt("TotalGcCoins",_totalGcCoinInserted);

	}

	public int _timeForCoinGeneration = 30;
	public int UpdateCoinGeneration0 = 30;
	public int UpdateCoinGeneration1 = 28;
	public int UpdateCoinGeneration2 = 26;
	public int UpdateCoinGeneration3 = 24;
	public int UpdateCoinGeneration4 = 22;

	public void init(){
		print (PlayerPrefs.GetInt ("Upgrate1"));
		// Levels 0 to 4 pick intervals of 30, 28, 26, 24 and 22 s by default; any other value
		// leaves the interval set in Awake.
		switch(PlayerPrefs.GetInt ("Upgrate1")){
			
		case 0:
			_timeForCoinGeneration = UpdateCoinGeneration0;
			_intervalForgenerateCoins = _timeForCoinGeneration;
			break;

		case 1:
			_timeForCoinGeneration = UpdateCoinGeneration1;
			_intervalForgenerateCoins = _timeForCoinGeneration;
			break;
		
		case 2:
			_timeForCoinGeneration = UpdateCoinGeneration2;
			_intervalForgenerateCoins = _timeForCoinGeneration;
			break;
		
		case 3:
			_timeForCoinGeneration = UpdateCoinGeneration3;
			_intervalForgenerateCoins = _timeForCoinGeneration;
			break;
		
		case 4:
			_timeForCoinGeneration = UpdateCoinGeneration4;
			_intervalForgenerateCoins = _timeForCoinGeneration;
			break;
		}

	}
}
