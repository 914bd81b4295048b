using UnityEngine;

/// <summary>
/// 敵のHPバー。zakoがlife_keisan(残りの割合)を入れ、barの横幅を縮める。
/// </summary>
public class hp_bar : MonoBehaviour {
	public float life_keisan = 1f;
	public GameObject bar;
}
