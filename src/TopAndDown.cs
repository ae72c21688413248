/*
 * Bobs the object up and down at 0.05 units per second, reversing direction each time
 * _timeInterval seconds pass.
 */
using UnityEngine;

public class TopAndDown : MonoBehaviour {

			//boolean
		bool top = true;
		Transform _transform;
	float time = 0.0f;

	public float _timeInterval = 1.0f;

		void Start () {
				_transform = this.transform;
		}
		
		// Update is called once per frame
		void Update () {
			
			if (top){
				_transform.Translate(0.0f,(0.05f * Time.deltaTime),0.0f);
			} else{
				_transform.Translate(0.0f,(-0.05f * Time.deltaTime),0.0f);		
			}
			
			// The first check resets time, so the second cannot fire in the same frame, and each
			// phase lasts just over _timeInterval.
			if(Time.time - time > _timeInterval && top){
				top = false;
				time = Time.time;
			}
			if(Time.time - time > _timeInterval && !top){
				top = true;
				time = Time.time;
			}
			
			
		}
		

}
