using UnityEngine;

/// <summary>
/// プレイ範囲(jyoutai)。押されている間だけhit_tyuuがtrueになり、ochi_followが入力を読む。
/// </summary>
public class fin_hani : MonoBehaviour {
	public bool hit_tyuu;

	void OnPress(bool isDown) {
		hit_tyuu = isDown;
	}
}
