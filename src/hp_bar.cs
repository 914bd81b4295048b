using UnityEngine;

/// <summary>
/// An enemy's HP bar. zako sets life_keisan (the share of life left) and scales bar's width to it.
/// </summary>
public class hp_bar : MonoBehaviour {
	public float life_keisan = 1f;
	public GameObject bar;
}
