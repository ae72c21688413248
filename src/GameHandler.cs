/*
 * Runs a level session. On start it sends an initialize request and sets background full ads
 * through the external interface handler, publishes itself as the static instance, resets play
 * time and saves the level number to PlayerPrefs. Each frame it activates _first once whenever
 * _active is set and accumulates play time while unpaused.
 */
using UnityEngine;

public class GameHandler : MonoBehaviour {
    public enum Game { first,second, third, fourth };
    public Transform _first;
    public bool _active;
    public float time;
    public int _gameState = 1;
    public float _timeInterval = 2f;
    public float _time;
    public Game _gameLevel;
    public float _totalGamePlayTime;
    public bool pause;
    public static GameHandler instance;
    // Use this for initialization
    void Start()
    {
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Initialize, string.Empty, null);
        ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
        instance = this;
        _totalGamePlayTime = 0f;
        // Saves the level as 1 to 4 under "valueOfLevelCome"; for example, Game.third stores 3.
        switch (_gameLevel)
        {
            case Game.first:
                PlayerPrefs.SetInt("valueOfLevelCome", 1);
                break;
            case Game.second:
                PlayerPrefs.SetInt("valueOfLevelCome", 2);
                break;
            case Game.third:
                PlayerPrefs.SetInt("valueOfLevelCome", 3);
                break;
            case Game.fourth:
                PlayerPrefs.SetInt("valueOfLevelCome", 4);
                break;
            default:
                break;
        }
    }

	// Update is called once per frame
	void Update () {
            if (_active)
            {
                _first.gameObject.SetActive(true);
                // Clearing the flag makes activation one-shot until _active is set again.
                _active = false;
            }
            if(pause == false)
            {
                     // Adds scaled frame time, so the total stops growing while pause is true.
                     _totalGamePlayTime += Time.deltaTime;
            }
	}
}
