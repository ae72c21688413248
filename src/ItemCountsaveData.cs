/*
 * Once per _timeInterval seconds, writes each item's _noOfThatItem count, prefixed with X, into
 * the matching TextMesh.
 */
using UnityEngine;

public class ItemCountsaveData : MonoBehaviour {

	public TextMesh[] _saveDataShowText;
	public Transform[] _allItemObject;
			
	float time;
	public float _timeInterval =1;
		void Start () {
	
		}
		
		void Update () {
		
		if(Time.time-time>_timeInterval)
		{
		saveDataInText();
		time=Time.time;
		}
	}
	public void saveDataInText()
	{
		// Both arrays need at least 24 entries, each item having a MaterialsChange component.
		for (int i=0;i<24;i++)
		    {
		   _saveDataShowText[i].text="X"+_allItemObject[i].GetComponent<MaterialsChange>()._noOfThatItem.ToString();
			}
		
	}
}
