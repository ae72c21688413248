/*
 * Each physics step sets _particle's velocity to 0.5 toward _wavePoint[i], starting at index 1.
 * Within 0.01 of a point it advances, wrapping from 5 to 0, so at least six points are needed.
 */
using UnityEngine;

public class WavePointForParticle : MonoBehaviour {
	public Transform[] _wavePoint;
	public Transform _particle;
	private int i=1;
	// Use this for initialization
	void Start () {
	}
	void FixedUpdate(){

		_particle.rigidbody.velocity = (_wavePoint[i].position - _particle.position).normalized * 0.5f;
		
		if(Vector3.Distance(_wavePoint[i].position,_particle.position) < 0.01f){

			
			if(i < 5){
				i++;
			}
			else{
				i=0;
			}
		}
	}
}
