/*
 * Shows a countdown on sixteen GUITextures: each frame it turns the seconds since Awake, minus the
 * _time offset and divided by _powerUpSpeed, into a whole step from 0 to 16. Step 0 hides
 * everything except the sixteenth texture, and each following step swaps one texture for the next
 * lower-numbered one. Step 16 hides the last texture and enables the GUIItemButton on _button.
 * Steps outside that range leave the display unchanged.
 */
using UnityEngine;

public class PowerUp2Controls : MonoBehaviour {
	
	
	public int _powerUpValue = 16; 
	public float _powerUpSpeed = 1f;
	
	
	public GUITexture _texture1;
	public GUITexture _texture2;
	public GUITexture _texture3;
	public GUITexture _texture4;
	public GUITexture _texture5;
	public GUITexture _texture6;
	public GUITexture _texture7;
	public GUITexture _texture8;
	public GUITexture _texture9;
	public GUITexture _texture10;
	public GUITexture _texture11;
	public GUITexture _texture12;
	public GUITexture _texture13;
	public GUITexture _texture14;
	public GUITexture _texture15;
	public GUITexture _texture16;
	
	public Transform _button;
    
	public float _time;
	public float _timeOnThisShene;

	void Awake()
	{
		// Recording Time.time here makes the countdown measure from when this object woke, not
		// from application start.
		_timeOnThisShene = Time.time;
	}
	// Update is called once per frame
	void Update () {
	
		// Truncation gives the step; e.g. 5.2 s elapsed at speed 0.5 with _time 0 gives step 10,
		// which shows texture 6.
		_powerUpValue =(int)((Time.time - _time - _timeOnThisShene)/ _powerUpSpeed);
		switch(_powerUpValue)
		{
		case 0:
			this._texture1.enabled =false;
			this._texture1.enabled =false;
			this._texture2.enabled =false;
			this._texture3.enabled =false;
			this._texture4.enabled =false;
			this._texture5.enabled =false;
			this._texture6.enabled =false;
			this._texture7.enabled =false;
			this._texture8.enabled =false;
			this._texture9.enabled =false;
			this._texture10.enabled =false;
			this._texture11.enabled =false;
			this._texture12.enabled =false;
			this._texture13.enabled =false;
			this._texture14.enabled =false;
			this._texture15.enabled =false;
			this._texture16.enabled =true;
			
			break;
			
		// Each step assumes the previous one ran, since it hides only that step's texture; a frame
		// that skips a step leaves the skipped texture visible.
		case 1:
			this._texture16.enabled =false;
			this._texture15.enabled =true;
			break;
		case 2:
			this._texture15.enabled =false;
			this._texture14.enabled =true;
			break;
		case 3:
			this._texture14.enabled =false;
			this._texture13.enabled =true;
			break;
		case 4:
			this._texture13.enabled =false;
			this._texture12.enabled =true;
			break;
		case 5:
			this._texture12.enabled =false;
			this._texture11.enabled =true;
			break;
		case 6:
			this._texture11.enabled =false;
			this._texture10.enabled =true;
			break;
		case 7:
			this._texture10.enabled =false;
			this._texture9.enabled =true;
			break;
		case 8:
			this._texture9.enabled =false;
			this._texture8.enabled =true;
			break;
		case 9:
			this._texture8.enabled =false;
			this._texture7.enabled =true;
			break;
		case 10:
			this._texture7.enabled =false;
			this._texture6.enabled =true;
			break;
		case 11:
			this._texture6.enabled =false;
			this._texture5.enabled =true;
			break;
		case 12:
			this._texture5.enabled =false;
			this._texture4.enabled =true;
			break;
		case 13:
			this._texture4.enabled =false;
			this._texture3.enabled =true;
			break;
		case 14:
			this._texture3.enabled =false;
			this._texture2.enabled =true;
			break;
		case 15:
			this._texture2.enabled =false;
			this._texture1.enabled =true;
			break;
		// This case runs on every frame whose elapsed time falls in step 16; from step 17 on no
		// case matches, so the enabled button remains.
		case 16:
			this._texture1.enabled =false;
			_button.GetComponent<GUIItemButton>().enabled = true;
			break;
		
		}
	}
}
