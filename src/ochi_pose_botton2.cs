using UnityEngine;
using System;

/// <summary>
/// The pause button. A click opens the pause menu and stops time and the battle clock; another closes it. pose_tyu is true while it is open.
/// </summary>
public class ochi_pose_botton2 : MonoBehaviour {
	public GameObject pose_menu;
	public bool pose_tyu;
	private ochi_timmer timmer;
	//Whether the battle clock ran when the menu opened//
	private bool timer_ugoki;

	void Start () {
		timmer = GameObject.Find("timmer").GetComponent<ochi_timmer>();
	}

	void OnClick () {
		pose_tyu = !pose_tyu;
		pose_menu.SetActive(pose_tyu);
		Time.timeScale = pose_tyu ? 0 : 1;
		//The open menu holds the battle clock; on closing it counts on from the time left, and the start moves with the end so the time in the menu is not played time//
		if (pose_tyu) {
			timer_ugoki = timmer.timer_rock;
			timmer.timer_rock = false;
		} else {
			TimeSpan teishi = DateTime.Now + timmer.ts - timmer.endDateTime;
			timmer.startDateTime1 += teishi;
			timmer.endDateTime += teishi;
			timmer.timer_rock = timer_ugoki;
		}
	}
}
