/*
 * Runs a 16-step countdown display. Each frame it works out how many whole periods of
 * _powerUpSpeed seconds have passed since this component woke, less the _time offset, and shows
 * the matching one of sixteen GUITextures. Step 0 leaves only the sixteenth texture visible, and
 * steps 1 to 15 pass the display down one texture at a time until texture 1 shows. Step 16 hides
 * that texture and enables the GUIItemButton on _button. A step outside 0 to 16 matches no case
 * and changes nothing.
 */
using UnityEngine;

public class PowerUP1 : MonoBehaviour {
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
	
	public GameHandler _gameHandler;

	void Awake()
	{
		// Time.time at wake-up is the zero point, so the countdown starts when this object loads
		// rather than when the application started.
		_timeOnThisShene = Time.time;
	}
	// Update is called once per frame
	void Update () {
	
		// The cast truncates, so 3.7 elapsed seconds at speed 1 with _time 0 gives step 3, which
		// shows texture 13; a positive _time holds off every step by that many seconds.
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
			
		// Each later step only hides the previous texture and shows the next, so it depends on the
		// step before having run; if a slow frame jumps two steps, the skipped step's texture
		// stays shown.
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
		// After step 16 no case matches, so the button stays enabled and all the textures stay
		// hidden on later frames.
		case 16:
			this._texture1.enabled =false;
			_button.GetComponent<GUIItemButton>().enabled = true;
			break;
		
		}
	}
}
