using UnityEngine;
using System.Collections.Generic;

public class ListOfCoins : MonoBehaviour {

	/// <summary>
	/// Coin objects assigned in the Inspector; the list starts empty, never null.
	/// </summary>
	public List<GameObject> array = new List<GameObject>();




	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
