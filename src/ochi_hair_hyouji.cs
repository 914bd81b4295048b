/*
 * On start, reads Serecthair from the score_total on the object named "score" and activates
 * whichever of h00 to h09 matches that index; a value outside 0 to 9 activates nothing.
 */
using UnityEngine;

public class ochi_hair_hyouji : MonoBehaviour {
	
	score_total score_t;
	public GameObject h00;
	public GameObject h01;
	public GameObject h02;
	public GameObject h03;
	public GameObject h04;
	public GameObject h05;
	public GameObject h06;
	public GameObject h07;
	public GameObject h08;
	public GameObject h09;
	
	// Use this for initialization
	void Start () {
	
		// If no object is named "score", Find returns null and this line throws, so no object is
		// shown.
		score_t = GameObject.Find("score").GetComponent<score_total>();
		
		// Only activation happens here; the other nine keep their state from the scene.
		if ( score_t.Serecthair == 0 )
		{
			
			h00.SetActive(true);
		}
		else if ( score_t.Serecthair == 1 )
		{	
			h01.SetActive(true);
		}
		else if ( score_t.Serecthair == 2 )
		{
			h02.SetActive(true);
		}
		else if ( score_t.Serecthair == 3 )
		{
			h03.SetActive(true);
		}
		else if ( score_t.Serecthair == 4 )
		{
			h04.SetActive(true);
		}
		else if ( score_t.Serecthair == 5 )
		{
			h05.SetActive(true);
		}
		else if ( score_t.Serecthair == 6 )
		{
			h06.SetActive(true);
		}
		else if ( score_t.Serecthair == 7 )
		{
			h07.SetActive(true);
		}
		else if ( score_t.Serecthair == 8 )
		{
			h08.SetActive(true);
		}
		else if ( score_t.Serecthair == 9 )
		{
			h09.SetActive(true);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
