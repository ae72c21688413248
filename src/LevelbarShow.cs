/*
 * Each frame, sets the bar's width to the share of this level's coins inserted so far, which it
 * reads from a LevelManagement component found at Start. It also shifts the bar so its left end
 * stays put and writes an "inserted/target" coin count to a text label. Start must run first,
 * because it stores the bar's starting x position and width.
 */
using UnityEngine;

public class LevelbarShow : MonoBehaviour
{
	public LevelManagement _levelManage;
	
	private float _levelfactor;
	private float _scalefactor;
	public Transform _levelUpBar;
	private float xPosition;
	private float xScaleBeforeGame;
	private float _totalCoinsTillNow;
	private float _targetCoins;
	
	public GUIText _levelScoreCoins;
	private int _leveleCount = 0;
	// Use this for initialization
	void Start () {
		_levelManage =GameObject.Find("LevelControls").GetComponent<LevelManagement>();
		xPosition = _levelUpBar.position.x; 
		xScaleBeforeGame = _levelUpBar.localScale.x;
		
	}
	
	// Update is called once per frame
	void Update () {
		_levelfactor = (_levelManage._totalcoinsInsertedInThisLevel+ _levelManage._differenceValue) /_levelManage._coinsInthisLevel;
		_scalefactor = xScaleBeforeGame * _levelfactor;
		_levelUpBar.localScale = new Vector3(_scalefactor,_levelUpBar.localScale.y,_levelUpBar.localScale.z);
		// Offsetting the original centre by half the old width and half the new width keeps the
		// left end fixed; e.g. a width of 4 at x 0 with factor 0.5 gives width 2 placed at -1.
		_levelUpBar.position = new Vector3(xPosition - (xScaleBeforeGame/ 2) + _scalefactor/2 ,_levelUpBar.position.y, _levelUpBar.position.z);
		
		_levelScoreCoins.text = _levelManage._thatTimecoinInserted.ToString() +"/"+_levelManage._targetCoinsInThisLevel.ToString();
	}
	void OnApplicationQuit()
	{
		
	}
}
