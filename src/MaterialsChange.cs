using UnityEngine;

/// <summary>
/// Holds the owned count of its item.
/// </summary>
public class MaterialsChange : MonoBehaviour {

	public int _noOfThatItem;
}
