using UnityEngine;

/// <summary>
/// Rotate any object in Unity Engine
/// </summary>
public class RotateObject : MonoBehaviour
{
    /// <summary>
    /// Cached in Start, so Update must not run before Start; the 5 degrees per frame ties spin
    /// speed to frame rate, about 300 degrees a second at 60 fps.
    /// </summary>
    private Transform _transform = null;

    /// <summary>
    /// Start method is called before the first Update() call,
    /// Stores the Transform component reference;
    /// </summary>
    void Start ()
    {
        //Stores the transform component of GameObject in to _transform
       _transform = this.transform;
    }
	
	// Update is called once per frame.
	void Update ()
    {
       // Rotates the object around the target axis(Y-axis)
       //0f--X-axis,5f--Y-axis, 0f--Z-axis
	   _transform.Rotate (0f, 5f, 0f); 
	
	}
}
