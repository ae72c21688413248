using UnityEngine;

/// <summary>
/// Holds the name of the item selected on the item page.
/// </summary>
public class ItemPageControls : MonoBehaviour {

	public string _selectItemName;
}
