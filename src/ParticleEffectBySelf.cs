/*
 * Spins the object about z and makes its scale breathe between _Scale1 and _Scale2 times its
 * original size, each leg taking _ScaleDuration seconds.
 */
using UnityEngine;

public class ParticleEffectBySelf : MonoBehaviour
{
	#region USER_PROPERTIES
	public float _RotateSpeed = 1.0f;
	public float _ScaleDuration = 1.0f;
	public float _Scale1 = 1.2f;
	public float _Scale2 = 0.8f;
	#endregion
	
	#region PRIVATE_PROPERTIES
	private float time;
	private float mfCount;
	
	private Vector3 mCurScale = Vector3.zero;
	private Vector3 mOriginalScale = Vector3.zero;
	
	private bool mbScaleUp = true;
	private float mfCurScale = 1;
	#endregion
	
	#region MONODEVELOP_METHODS
	void Start () 
	{
		time = Time.timeSinceLevelLoad;
		mOriginalScale = transform.localScale;
	}

	// Update is called once per frame
	void Update ()
	{
		// Degrees per frame, so the spin rate depends on frame rate.
		transform.Rotate(0,0,_RotateSpeed);
		
		if(mfCount < _ScaleDuration) 
		{
			// Added before use, so the last step of a leg can overshoot the target slightly.
			mfCount += Time.deltaTime;
			
			if(mbScaleUp) 
			{
				// Linear ramp from mfCurScale to _Scale1. For example, with mfCurScale 1, _Scale1
				// 1.2, duration 1 and mfCount 0.5, this gives 1.1 times the original scale.
				float ftempChange = (_Scale1 - mfCurScale) * mfCount / _ScaleDuration;
				ftempChange += mfCurScale;
				mCurScale.Set(mOriginalScale.x*ftempChange,mOriginalScale.y*ftempChange,mOriginalScale.z*ftempChange);
			}
			else 
			{
				float ftempChange =  (_Scale2 - mfCurScale) * mfCount / _ScaleDuration;
				ftempChange += mfCurScale;
				mCurScale.Set(mOriginalScale.x*ftempChange,mOriginalScale.y*ftempChange,mOriginalScale.z*ftempChange);
			}
			
			transform.localScale = mCurScale;
		}
		else 
		{
			if(mbScaleUp) 
			{
				mbScaleUp = false;
				// The next leg starts from the target just reached, so the first leg grows from 1
				// and later legs run between the two scales.
				mfCurScale = _Scale1;
			}
			else 
			{
				mbScaleUp = true;
				mfCurScale= _Scale2;
			}
			
			mfCount = 0;
		}
	}
	#endregion
}
