/*
 * Drives a cutoff-based bar whose value moves further from PowerUpfull toward Powerupreducer as
 * time passes.
 */
using UnityEngine;

public class TimeBar1 : MonoBehaviour {

	//Variables

	
	public float PowerUpfull;
	public float Powerupreducer;
	public float countdown;
	public float timer;
	public float countdowntime;
	public float counttime;
	public bool checkTime;
			
	//Methods

	void Start(){

		timer = Time.time;
		checkTime = true;

	}


	void Update () {
			
		TimeManagement();

		

		// With full 1, reducer 0 and counttime 0, four seconds in gives 0.6, and it holds at 0
		// from ten seconds on. This runs even when checkTime is false, reusing the last countdown.
		float timerCheck = Mathf.MoveTowards(PowerUpfull, Powerupreducer,0.1f * countdown);
		
		
		renderer.material.SetFloat("_Cutoff",timerCheck);

			}
	
	public void TimeManagement(){
		if(checkTime){
			
			countdowntime = Time.time -timer;
		
			// Grows with time, so the step below grows too.
			countdown = counttime + countdowntime;

		}
		
	}
	
}
