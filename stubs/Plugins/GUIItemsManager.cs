// Stand-in for the GUI screen framework: a screen's manager, its selectable items and the screen
// manager that swaps screens. A tap on an enabled item's collider selects it on the manager above it.
using System.Collections;
using UnityEngine;

public enum eGUI_ITEMS_MANAGER_STATE
{
	Settling,
	Settled
}

public class GUIItemsManager : MonoBehaviour
{
	public eGUI_ITEMS_MANAGER_STATE meState = eGUI_ITEMS_MANAGER_STATE.Settling;
	public ScreenManager _screenManager;

	public void Init()
	{
		meState = eGUI_ITEMS_MANAGER_STATE.Settling;
		StartCoroutine(Settle());
	}

	IEnumerator Settle()
	{
		yield return null;
		meState = eGUI_ITEMS_MANAGER_STATE.Settled;
	}

	public virtual void OnSelectedEvent(GUIItem item)
	{
	}
}

public class GUIItem : MonoBehaviour
{
	void Update()
	{
		RaycastHit hit;
		if (!Input.GetMouseButtonDown(0) || !Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 1000f) || hit.collider.gameObject != gameObject)
			return;
		for (Transform t = transform; t != null; t = t.parent)
		{
			GUIItemsManager manager = t.GetComponent<GUIItemsManager>();
			if (manager != null)
			{
				manager.OnSelectedEvent(this);
				return;
			}
		}
	}
}

public class GUIItemButton : GUIItem
{
}

public class ScreenManager : MonoBehaviour
{
	public GameObject[] _screens;
	public GameObject _currentScreen;

	public void LoadScreen(string screenName)
	{
		foreach (GameObject screen in _screens)
		{
			if (screen.name != screenName)
				continue;
			Destroy(_currentScreen);
			_currentScreen = (GameObject)Instantiate(screen);
			_currentScreen.GetComponent<GUIItemsManager>()._screenManager = this;
			return;
		}
	}
}
