/*
 * Declares public timing fields, with a 90-second default timeInterval, editable in the Unity
 * inspector.
 */
using UnityEngine;


public class GameControls : MonoBehaviour 
{
	float time;
	float totalTime;
	public float timeInterval = 90;
	
	public float _incrementCoinsDuringOffline;
	
	

	
	
	public float gameStartTime;
	
	 

	void Start () 
	{
			
	}
	
	
	void Update()
	{

	}
	
	
	void OnApplicationQuit()
	{

	}
	
	
	

}
