using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Launch
{
	/// <summary>A fresh install: the stand-ins cleared, nothing saved.</summary>
	public static void Fresh()
	{
		Host.Reset();
		ExternalInterfaceHandler.Instance.Requests.Clear();
	}

	/// <summary>A fresh install of the play scene, past the reward screen that its first frame opens.</summary>
	public static PlayScene PlayScene()
	{
		Fresh();
		PlayScene scene = global::PlayScene.Build();
		Host.Step();
		global::PlayScene.ChooseReward();
		return scene;
	}

	public static int Children(Transform parent)
	{
		int n = 0;
		foreach (Transform child in parent) n++;
		return n;
	}

	public static int Requests(eEXTERNAL_REQ_TYPE type, string data)
	{
		return ExternalInterfaceHandler.Instance.Requests.FindAll(r => r.Key == type && (data == null || r.Value == data)).Count;
	}
}
