/*
 * Shows, in a GUIText, the stock count of the item currently selected on the object named
 * "Controls", looking up every object by name each frame.
 */
using UnityEngine;

public class NoOfItem : MonoBehaviour 
{
	#region USER_PROPERTIES
	public GUIText _noOfItem;
	#endregion

	#region PRIVATE_PROPERTIES
	private Transform _transform;
	private GameObject m_item;
	private string m_itemName;
	#endregion
	
	#region MONODEVELOP_METHODS
	// Use this for initialization
	void Start () 
	{
		_transform = this.transform;
	}
	
	// Update is called once per frame
	void Update () 
	{	
		m_item = GameObject.Find("Controls");
		m_itemName = GameObject.Find("Controls").GetComponent<ItemPageControls>()._selectItemName;
		
		// An object whose parent has the same name is read directly. Otherwise each child's
		// MaterialsChange count is written in turn, so the last child's value is what stays shown.
		if(GameObject.Find(m_itemName).transform.parent.gameObject.name == m_itemName)
		{
			_noOfItem.text = GameObject.Find(m_itemName).GetComponent<MaterialsChange>()._noOfThatItem.ToString();
		}
		else
		{
			foreach(Transform obj in GameObject.Find(m_itemName).transform)
			{
				_noOfItem.text = obj.GetComponent<MaterialsChange>()._noOfThatItem.ToString();
			}
		}
	}
	#endregion
}
