using UnityEngine;

public class ochi_help_setu : MonoBehaviour {
	
	public GameObject bota;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Shows bota again and hides this help page.
	/// </summary>
	void OnClick()
	{
		bota.SetActive(true);
		gameObject.SetActive(false);
	}
	
}
