// Small builders for the objects a scene needs (the engine's part), and the start of every test.
using System;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
	[ModuleInitializer]
	internal static void PointStoreAtTempFolder()
	{
		string folder = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId);
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", folder);
	}

	protected GameTest()
	{
		PlayerPrefs.DeleteAll();
		Host.Reset();
	}

	// The persistent score object; set changes inspector values before its Awake.
	protected static score_total Score(Action<score_total> set = null)
	{
		var go = new GameObject("score");
		go.SetActive(false);
		score_total score = go.AddComponent<score_total>();
		set?.Invoke(score);
		go.AddComponent<GoogleMobileAdsDemoScript>();
		go.SetActive(true);
		return score;
	}

	protected static T Add<T>(string name, GameObject parent = null) where T : Component
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent.transform, false);
		return go.AddComponent<T>();
	}

	protected static void Click(Component target) { target.SendMessage("OnClick"); }
}
