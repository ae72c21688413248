/*
 * Drives a cutoff-based bar from a countdown, and reveals the bar and its outer ring 0.3 seconds
 * after Start.
 */
using UnityEngine;
using System.Collections;

public class TimeBar : MonoBehaviour {

	//Variables

	
	public float PowerUpfull;
	public float Powerupreducer;
	public float countdown;
	public float timer;
	public float countdowntime;
	public float counttime;
	public bool checkTime=true;
	public GameObject outerring;
	public float elapsedtime;
		
	//Methods
	
	IEnumerator Start(){

		timer = Time.time;

		yield return new WaitForSeconds(0.3f);
		gameObject.renderer.enabled = true;
		outerring.renderer.enabled = true;
		
	
	}

	void Update () {

		TimeManagement();
			}
	
	public void TimeManagement(){

		if(checkTime){
			countdowntime = Time.time -timer;
			// Seconds left, which goes negative once counttime has passed.
			countdown = counttime - countdowntime;

			// With full 1, reducer 0, counttime 5 and 2 s elapsed, this moves 0.3 toward 0, giving
			// 0.7. As the countdown shrinks the value climbs back toward full, and past zero it
			// moves away from the reducer.
			float timerCheck = Mathf.MoveTowards(PowerUpfull, Powerupreducer,0.1f * (countdown));
			renderer.material.SetFloat("_Cutoff",timerCheck);

		}
	}
	
}
