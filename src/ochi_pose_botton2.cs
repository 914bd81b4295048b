using UnityEngine;

/// <summary>
/// The pause button. A click opens the pause menu and stops time; another closes it. pose_tyu is true while it is open.
/// </summary>
public class ochi_pose_botton2 : MonoBehaviour {
	public GameObject pose_menu;
	public bool pose_tyu;

	void OnClick () {
		pose_tyu = !pose_tyu;
		pose_menu.SetActive(pose_tyu);
		Time.timeScale = pose_tyu ? 0 : 1;
	}
}
