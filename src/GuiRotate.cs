using UnityEngine;

/// <summary>
/// Spins the loading circle about z while _loadLevelImage is ON.
/// </summary>
public class GuiRotate : MonoBehaviour {

	public enum CanRotate { ON, OFF }
	public CanRotate _loadLevelImage;
	public float _speed = 100f;

	void Update () {
		if(_loadLevelImage == CanRotate.ON){
			transform.Rotate(0, 0, -_speed * Time.deltaTime);
		}
	}
}
