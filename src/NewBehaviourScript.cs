using UnityEngine;

/// <summary>
/// Sets the quality level and frame rate for the platform, and shows the frames per second measured
/// over each _UpdateInterval.
/// </summary>
public class NewBehaviourScript : MonoBehaviour
{
	public float _UpdateInterval = 0.5f;
	float mfFastInterval;
	int miFrames = 0;
	public float fps = 0;

	// Use this for initialization
	void Start ()
	{
		// Only the Windows editor and Android change quality level; every other platform keeps its
		// current level.
		switch ( Application.platform )
		{
		case RuntimePlatform.WindowsEditor:
			QualitySettings.SetQualityLevel( 3 );
			break;
		case RuntimePlatform.Android:
			QualitySettings.SetQualityLevel( 2 );
			break;
		default:
			break;
		}
		Application.targetFrameRate = 60;
		QualitySettings.antiAliasing = 4;
		mfFastInterval = Time.realtimeSinceStartup;
		miFrames = 0;
	}

	void OnGUI()
	{
		GUI.depth = -1000;
		GUI.color = Color.red;
		string strFPS = Mathf.FloorToInt ( fps ) + string.Empty;

		GUILayout.Button( strFPS );
	}

	// Update is called once per frame
	void Update () 
	{
		++miFrames;
		float now = Time.realtimeSinceStartup;
		
		if ( now > mfFastInterval + _UpdateInterval )
		{
			// Average over the window, e.g. 31 frames in 0.52 seconds gives about 59.6; realtime
			// keeps timeScale out of it.
			fps = miFrames / ( now - mfFastInterval );
			miFrames = 0;
			mfFastInterval = now;
		}
	}
}
