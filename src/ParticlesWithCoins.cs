/*
 * Spawns the coin sound on first collision, then removes this component so it plays once.
 */
using UnityEngine;

public class ParticlesWithCoins : MonoBehaviour {
	
	public GameObject _coinSound;

	public enum LevelObject
	{
		COINS,
		ITEMS,
	};
	
	public LevelObject _objectType = LevelObject.COINS;

	void OnCollisionEnter(){

		Instantiate (_coinSound);

		Destroy(this);


	}

}
