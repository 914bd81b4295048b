using UnityEngine;

/// <summary>
/// Holds the loading canvas and an on flag in the Inspector; it has no behaviour of its own.
/// </summary>
public class loding : MonoBehaviour {

	//ローディングキャンバスを取得//
	public GameObject ui;

	//ローディングをセットする//
	public bool lo_on;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
}
