using UnityEngine;

/// <summary>
/// Destroys child coins of _gCoinsParent that fall below coinMinPositionAtDestroy.
/// </summary>
public class DetroyTime : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	public GameObject _gCoinsParent;
	
	public float coinMinPositionAtDestroy;

	// Update is called once per frame
	void Update () {

		foreach(Transform coins in _gCoinsParent.transform)
		{
			if(coins.position.y < coinMinPositionAtDestroy)
			{
				// Destroy is deferred to the end of the frame, so removing children here does not
				// disturb the loop.
				Destroy (coins.gameObject);
			}
		}
	}
}
