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
	public static PlayScene PlayScene(System.Action saved = null)
	{
		Fresh();
		// The callback runs after the reset and before Build, so prefs it saves are the ones the
		// scene reads on its first frame.
		if (saved != null) saved();
		PlayScene scene = global::PlayScene.Build();
		Host.Step();
		global::PlayScene.ChooseReward();
		return scene;
	}

	public static int Children(Transform parent)
	{
		// An empty suffix matches every name, so this counts all children not destroyed.
		return Children(parent, string.Empty);
	}

	public static int Children(Transform parent, string nameEnd)
	{
		int n = 0;
		foreach (Transform child in parent) if (child.name.EndsWith(nameEnd)) n++;
		return n;
	}

	public static GameObject Make(string name, float x, float y, float z)
	{
		return global::PlayScene.Make(name, new Vector3(x, y, z), Vector3.one, null);
	}

	public static void Turned(Transform t, float x, float y, float z)
	{
		// Rotations are compared by where they send the x and y axes, which fixes the whole
		// rotation, not by components, since q and -q are the same turn.
		Quaternion expected = Quaternion.Euler(x, y, z);
		foreach (Vector3 axis in new[] { new Vector3(1, 0, 0), new Vector3(0, 1, 0) })
			Assert.True(Vector3.Distance(expected * axis, t.rotation * axis) < 0.01f, t.name + " turned wrong");
	}

	public static int Requests(eEXTERNAL_REQ_TYPE type, string data)
	{
		// A null data matches any payload.
		return ExternalInterfaceHandler.Instance.Requests.FindAll(r => r.Key == type && (data == null || r.Value == data)).Count;
	}
}
