using UnityEngine;

/// <summary>
/// ボス戦のカメラ(Main Camera)。zakoがboss_obj、boss_stage、boss_atを入れる。
/// </summary>
public class camera_fade : MonoBehaviour {
	public GameObject boss_obj;
	public bool boss_stage;
	public bool boss_at;
}
