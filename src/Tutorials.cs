using UnityEngine;

public class Tutorials : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		Ray _Ray = Camera.main.ScreenPointToRay(Input.mousePosition);

		RaycastHit _rayCastHit;
		
		// The ray follows the pointer each frame; touching the object named "Tab Image" closes the
		// tutorial.
		if(Physics.Raycast(_Ray ,out _rayCastHit, 1000f) && _rayCastHit.collider.name == "Tab Image"){
			Destroy(this.gameObject);
				}

		}
	}
