// Small builders for the objects a scene needs (the engine's part), and the start of every test.
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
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

	// Sets every empty GameObject field to a new hidden object with a label, as the scene's inspector would.
	protected static T Fill<T>(T script) where T : Component
	{
		foreach (var field in typeof(T).GetFields())
			if (field.FieldType == typeof(GameObject) && field.GetValue(script) == null)
			{
				var go = new GameObject(field.Name);
				go.AddComponent<UILabel>();
				go.SetActive(false);
				field.SetValue(script, go);
			}
		return script;
	}

	// A prefab: kept under an inactive root, so its scripts do not run until it is instantiated.
	static GameObject assets;
	protected static GameObject Prefab(string name)
	{
		if (assets == null)
		{
			assets = new GameObject("assets");
			assets.SetActive(false);
		}
		var go = new GameObject(name);
		go.transform.SetParent(assets.transform, false);
		return go;
	}

	// A character model: "Hips" holding the hair bones hair0..hair9, all hidden.
	protected static GameObject Model(GameObject model)
	{
		var hips = new GameObject("Hips");
		hips.transform.SetParent(model.transform, false);
		for (int i = 0; i < 10; i++)
		{
			var hair = new GameObject("hair" + i);
			hair.transform.SetParent(hips.transform, false);
			hair.SetActive(false);
		}
		model.AddComponent<Animator>();
		return model;
	}

	protected static ui_col HoldButton()
	{
		var go = new GameObject("syouhi_b2");
		go.AddComponent<AudioSource>();
		return go.AddComponent<ui_col>();
	}

	// ui_col times the hold by the clock, so the hold lasts real time.
	protected static void Hold(ui_col button, int milliseconds)
	{
		button.SendMessage("OnPress", true);
		Host.Frame();
		Thread.Sleep(milliseconds);
		Host.Frame();
		button.SendMessage("OnPress", false);
		Host.Frame();
	}
}
