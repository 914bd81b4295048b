using UnityEngine;

/// <summary>
/// Shared open signals for gates 1 to 5. Each flag is consumed by the ochi_shinnyu whose shin_no
/// matches it.
/// </summary>
public class ochi_shinnyu_m : MonoBehaviour {

	public bool kaihou_no1;
	public bool kaihou_no2;
	public bool kaihou_no3;
	public bool kaihou_no4;
	public bool kaihou_no5;

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}
}
