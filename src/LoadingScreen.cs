/*
 * Draws a splash screen with a progress bar for loadTime seconds, then destroys itself. Scene 1 is
 * loaded additively at a random moment between a quarter and seven eighths of that time. Bar
 * coordinates are authored for a 426×320 screen and scaled by the size read in Update.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour {
	
	public Texture2D loadingScreen;
	public Texture2D loadingBarBG;
	public Texture2D loadingBar;	
	public float loadTime;
	public float loadingBarStartPosX;
	public float loadingBarStartPosY;
	public float loadingBarWidth;
	public float loadingBarHeight;
	float width;
	float height;	
	float time;	
	float midPointToLoad;	
	bool isCrossedMidPoint;
	
	
	void Awake () 
	{
		// For example, loadTime 8 gives a load moment between 2 and 7 seconds.
		midPointToLoad = Random.Range (loadTime / 4f, 7f * loadTime / 8f);
		
		ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Initialize, string.Empty);
		ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty);
	}
	
	// Use this for initialization
	void Start () 
	{		
    }
	
	void OnGUI () 
	{
		// Before the first Update, width and height are 0, so the bars draw at zero size. The
		// full-screen texture is drawn last and so paints over the bars.
		GUI.DrawTexture (new Rect (loadingBarStartPosX * width / (426), loadingBarStartPosY * height /320, loadingBarWidth * width / (426), loadingBarHeight * height /320), loadingBarBG);
		// The fill grows with elapsed time: at 2 of 8 seconds, a bar width of 200 on a 426-wide
		// screen fills 50 pixels.
		GUI.DrawTexture (new Rect (loadingBarStartPosX * width / 426, loadingBarStartPosY * height /320, time / loadTime * loadingBarWidth * width /426, loadingBarHeight * height /320), loadingBar);
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), loadingScreen);		
	}
	
	// Update is called once per frame
	void Update () 
	{
		width = Screen.width;
		height = Screen.height;		
		time += Time.deltaTime;	
		
		// The flag ensures the additive load runs only once.
		if(!isCrossedMidPoint && time > midPointToLoad)
		{
			Application.LoadLevelAdditive (1);
			isCrossedMidPoint = true;
		}
		if(time > loadTime)
		{
			Destroy (this.gameObject);				
		}
	}
}
