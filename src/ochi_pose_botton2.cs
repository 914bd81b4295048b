using UnityEngine;

/// <summary>
/// ポーズボタン。押すとポーズメニューを開いて時間を止め、もう一度押すと閉じる。開いている間pose_tyuがtrue。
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
