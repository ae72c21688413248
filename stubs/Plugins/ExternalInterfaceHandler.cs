// Stand-in for the ads and achievements bridge to the device: it shows no ads and reports nothing
// anywhere. It logs each request and keeps the list of requests so the host can read them.
using System.Collections.Generic;
using UnityEngine;

public enum eEXTERNAL_REQ_TYPE
{
	Initialize,
	Send_Achievement,
	Show_Banner_Top_Ads,
	Show_Banner_Bottom_Ads,
	Hide_Banner_Ads,
	Show_FullScreen_Ads,
	Hide_FullScreen_Ads
}

public enum eEXTERNAL_BackGround_FullAds
{
	Activate,
	Deactivate
}

public class ExternalInterfaceHandler
{
	static ExternalInterfaceHandler instance;

	public static ExternalInterfaceHandler Instance
	{
		get
		{
			if (instance == null) instance = new ExternalInterfaceHandler();
			return instance;
		}
	}

	public eEXTERNAL_BackGround_FullAds ExternalBackGroundAds;

	public readonly List<KeyValuePair<eEXTERNAL_REQ_TYPE, string>> Requests = new List<KeyValuePair<eEXTERNAL_REQ_TYPE, string>>();

	public void SendRequest(eEXTERNAL_REQ_TYPE type, string data)
	{
		SendRequest(type, data, null);
	}

	public void SendRequest(eEXTERNAL_REQ_TYPE type, string data, System.Action<string> callback)
	{
		Debug.Log("external request: " + type + " " + data);
		Requests.Add(new KeyValuePair<eEXTERNAL_REQ_TYPE, string>(type, data));
	}
}
