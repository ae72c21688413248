using UnityEngine;

public class SlotTranslate : MonoBehaviour {
	
	Transform _transform;
	
	Vector3 m_prePosition;
	
	public bool _rotateSlot = true;
	
	// Use this for initialization
	void Start () {
	_transform = this.transform;
	// Only the position at the first Start is kept, so the reel always wraps back to that spot.
	m_prePosition = _transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Scrolls the reel down 2000 units per second and jumps back to the start below -1620,
		// making the spin loop.
		_transform.Translate(0.0f,-2000 * Time.deltaTime,0.0f);
		if(_transform.position.y < -1620){
			_transform.position = m_prePosition;
		}
		
	}
}
