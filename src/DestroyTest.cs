using UnityEngine;

public class DestroyTest : MonoBehaviour {
    public Transform _text;
	// Use this for initialization
	void Start () {
        init();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void init()
    {
        // A missing "text" key reads as 0, so the hint shows until it is saved as 1.
        if (PlayerPrefs.GetInt("text") == 1)
        {
            _text.gameObject.SetActive(false);
        }
    }
}
