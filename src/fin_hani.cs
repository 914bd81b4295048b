using UnityEngine;

/// <summary>
/// The play area (jyoutai). hit_tyuu is true only while it is pressed; ochi_follow reads the input then.
/// </summary>
public class fin_hani : MonoBehaviour {
	public bool hit_tyuu;

	void OnPress(bool isDown) {
		hit_tyuu = isDown;
	}
}
