// The start: does the engine's part for the room scene. It builds the scene's objects, runs frames
// at real-time pace, and holds the level-up button through NGUI's OnPress; the game's scripts do the rest.
using System;
using System.Threading;
using UnityEngine;

static class Program
{
	static void Main()
	{
		Host.Scene("room", () =>
		{
			// The persistent score object, as the scene holds it: its inspector values are set before Awake.
			var score = new GameObject("score");
			score.SetActive(false);
			score.AddComponent<score_total>().score_point = 3000;
			score.AddComponent<GoogleMobileAdsDemoScript>();
			score.SetActive(true);

			var button = new GameObject("syouhi_b2");
			button.AddComponent<AudioSource>();
			button.AddComponent<ui_col>().audioClip = new AudioClip { name = "syouhi", length = 0.5f };

			var need = new GameObject("nextlv");
			need.AddComponent<UILabel>();
			need.AddComponent<nextlv>();
		});
		Application.LoadLevel("room");
		Frames(0.5f);
		Print("before the hold");

		GameObject button = GameObject.Find("syouhi_b2");
		button.SendMessage("OnPress", true);
		Frames(2.5f);
		button.SendMessage("OnPress", false);
		Frames(0.5f);
		Print("after the hold");
		Console.WriteLine("saved: score_point={0} chara_lv={1} Serecthair={2}",
			PlayerPrefs.GetInt("score_point"), PlayerPrefs.GetInt("chara_lv"), PlayerPrefs.GetInt("Serecthair"));
	}

	// ui_col times the hold by the clock, so frames run at real-time pace here.
	static void Frames(float seconds)
	{
		DateTime end = DateTime.Now.AddSeconds(seconds);
		while (DateTime.Now < end)
		{
			Host.Frame();
			Thread.Sleep(15);
		}
	}

	static void Print(string when)
	{
		score_total score = GameObject.Find("score").GetComponent<score_total>();
		Console.WriteLine("{0}: points {1}, level {2}, points still needed {3}",
			when, score.score_point, score.chara_lv, GameObject.Find("nextlv").GetComponent<UILabel>().text);
	}
}
