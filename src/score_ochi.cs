using UnityEngine;

/// <summary>
/// Holds score_point on a shared singleton instance.
/// </summary>
public class score_ochi : SingletonMonoBehaviour<score_ochi> {

	public int score_point;
	

	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {
	
	}
	

	
}
