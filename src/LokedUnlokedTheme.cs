/*
 * Unlocks themes on start from the saved progress count "levelCount" and hides the matching lock
 * overlays. The overlays sit in three groups; those ending in 2 belong to the second theme and
 * those ending in 3 to the third. It first asks for a top banner through the external interface.
 * When the saved "level" is 1, init runs first and unlocks everything with its own fixed values.
 */
using UnityEngine;

public class LokedUnlokedTheme : MonoBehaviour {
	/// <summary>
	/// Inclusive upper bounds on levelCount for the first and second unlock tiers; they can be set
	/// in the Inspector.
	/// </summary>
	public int _level2=50;
	public int _level3=60;
	public bool _themeUnloked1;
	public bool _themeUnloked2;
	public bool _themeUnloked3;
	public bool _themeUnloked4;
	public GameObject _themeLokedGameObject12;
	public GameObject _themeLokedGameObject13;

	public GameObject _themeLokedGameObject22;
	public GameObject _themeLokedGameObject23;
	
	public GameObject _themeLokedGameObject32;
	public GameObject _themeLokedGameObject33;

	int levelValue;
	int i;


	// Use this for initialization
	void Start () {
		//mostrar banner

		ExternalInterfaceHandler.Instance.SendRequest( eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads, string.Empty, null); 

		// Because init lowers both thresholds to 1 before the range check below, levelCount values
		// above 1 then land in the final branch.
		if (PlayerPrefs.GetInt("level") == 1 ) {
			init ();
		}
		levelValue = PlayerPrefs.GetInt("levelCount");

				// Branches are tested in order, so shared bounds go to the earlier one: with
				// defaults, 50 unlocks only theme 1, 55 unlocks themes 1 and 2, and 61 unlocks all
				// three.
				if(0<=levelValue && levelValue<= _level2  )
				{
					_themeUnloked1 = true;
				}
				else if (_level2<=levelValue&& levelValue<= _level3)
				{
					_themeUnloked1=true;
					_themeUnloked2=true;
					_themeLokedGameObject12.SetActive(false);
					_themeLokedGameObject22.SetActive(false);
					_themeLokedGameObject32.SetActive(false);
				}
				else
				{
					_themeUnloked1=true;
					_themeUnloked2=true;
					_themeUnloked3=true;
					_themeLokedGameObject12.SetActive(false);
					_themeLokedGameObject13.SetActive(false);
					_themeLokedGameObject22.SetActive(false);
					_themeLokedGameObject23.SetActive(false);
					_themeLokedGameObject32.SetActive(false);
					_themeLokedGameObject33.SetActive(false);
				}

	}
	
	// Update is called once per frame
	void Update () {
	}

	public void init()
	{

		_level2 = 1;
		_level3 = 1;
		// levelValue 2 exceeds both thresholds of 1, so init always takes the final branch and
		// unlocks all three themes.
		levelValue = 2;
		
		if(0<=levelValue && levelValue<= _level2  )
		{
			_themeUnloked1 = true;
		}
		else if (_level2<=levelValue&& levelValue<= _level3)
		{
			_themeUnloked1=true;
			_themeUnloked2=true;
			_themeLokedGameObject12.SetActive(false);
			_themeLokedGameObject22.SetActive(false);
			_themeLokedGameObject32.SetActive(false);
		}
		else
		{
			_themeUnloked1=true;
			_themeUnloked2=true;
			_themeUnloked3=true;
			// Each overlay is checked for null, so unassigned references are skipped here.
			if(_themeLokedGameObject12!=null)
				_themeLokedGameObject12.SetActive(false);
			
			if(_themeLokedGameObject13!=null)
				_themeLokedGameObject13.SetActive(false);
			
			if(_themeLokedGameObject22!=null)
				_themeLokedGameObject22.SetActive(false);
			
			if(_themeLokedGameObject23!=null)
				_themeLokedGameObject23.SetActive(false);
			
			if(_themeLokedGameObject32!=null)
				_themeLokedGameObject32.SetActive(false);
			
			if(_themeLokedGameObject33!=null)
				_themeLokedGameObject33.SetActive(false);
		}
	}
}
