using UnityEngine;

/// <summary>
/// Enables the buy button after a time interval
/// </summary>
public class CallFullScreenBanner : MonoBehaviour
{
	/// <summary>
	/// The GUI button of the buy button, enabled once the time interval has passed.
	/// </summary>
	public Transform _guiButton = null;	

	/// <summary>
	/// The time interval after which the buy button is enabled, in seconds
	/// </summary>
	public float _timeInterval = 0.5f;
	
	/// <summary>
	/// The private stored time of level start. To know when x seconds have passed.
	/// </summary>
	private float time;

	///<summary>
	/// Whether the buy button has already been enabled. If it is true, nothing more is done.
	///</summary>
	private bool callScreen = false;

	// Use this for initialization
	void Start () 
	{
		//Get the time first level start
		time = Time.time;
	}
		
	// Update is called once per frame
	void Update ()
	{
		// This is for the level start for the first time start
		if ( ( Time.time - time ) > _timeInterval && !callScreen )
		{
			//Open the Buy button
		        _guiButton.GetComponent< GUIItemButton >().enabled = true;
			// Set once the button is enabled so GetComponent runs only once; the button stays
			// enabled afterwards.
			callScreen = true;
		}
	}
}
