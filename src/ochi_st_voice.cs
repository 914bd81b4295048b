using UnityEngine;

public class ochi_st_voice : MonoBehaviour {
	public GameObject stv1;
	public GameObject stv2;
	private GameObject stv1_i;
	private GameObject stv2_i;
	
	private int ran;
	// Use this for initialization
	void Start () {
		ran= Random.Range (0,100);

	}
	
	// Update is called once per frame
	void Update () {

	}
	/// <summary>
	/// Called by name rather than from code here; ran is fixed once in Start, so repeated calls
	/// always pick the same prefab.
	/// </summary>
	void stv1f (){
		// Random.Range(0,100) gives 0..99, so 0..50 picks stv1 (51 of 100 values) and 51..99 picks
		// stv2.
		if(ran<=50){
		stv1_i= Instantiate(stv1) as GameObject;
		} else{
		stv2_i= Instantiate(stv2) as GameObject;
		}
	}
}
