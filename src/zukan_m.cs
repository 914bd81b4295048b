/*
 * Shows the selected entry in a ten-slot gallery. Start packs the thirty inspector slots into
 * three arrays indexed 0 to 9 and then calls selcha. selcha turns on only the entry whose index
 * equals score_t.Serecthair, and sets the two marker objects of each slot opposite to each other.
 */
using UnityEngine;

public class zukan_m : MonoBehaviour{
	 score_total score_t;
	
	public GameObject sentaku0;
	public GameObject sentaku1;
	public GameObject sentaku2;
	public GameObject sentaku3;
	public GameObject sentaku4;
	public GameObject sentaku5;
	public GameObject sentaku6;
	public GameObject sentaku7;
	public GameObject sentaku8;
	public GameObject sentaku9;
	
	public GameObject kosu_s0;
	public GameObject kosu_s1;
	public GameObject kosu_s2;
	public GameObject kosu_s3;
	public GameObject kosu_s4;
	public GameObject kosu_s5;
	public GameObject kosu_s6;
	public GameObject kosu_s7;
	public GameObject kosu_s8;
	public GameObject kosu_s9;
	
	public GameObject kosu_t0;
	public GameObject kosu_t1;
	public GameObject kosu_t2;
	public GameObject kosu_t3;
	public GameObject kosu_t4;
	public GameObject kosu_t5;
	public GameObject kosu_t6;
	public GameObject kosu_t7;
	public GameObject kosu_t8;
	public GameObject kosu_t9;
	
	/// <summary>
	/// Index i of charas, kost and koss all belong to slot i, so the three arrays must stay
	/// aligned.
	/// </summary>
	GameObject[] charas = new GameObject[10];
	
	GameObject[] kost = new GameObject[10];
	
	GameObject[] koss = new GameObject[10];
	
	
	public bool page_f;
	public int bangou_sentaku = 0;
	// Use this for initialization
	void Start () {
		score_t = GameObject.Find("score").GetComponent<score_total>();
		
		charas[0] = sentaku0;
		charas[1] = sentaku1;
		charas[2] = sentaku2;
		charas[3] = sentaku3;
		charas[4] = sentaku4;
		charas[5] = sentaku5;
		charas[6] = sentaku6;
		charas[7] = sentaku7;	
		charas[8] = sentaku8;
		charas[9] = sentaku9;	
		
		kost[0] = kosu_t0;
		kost[1] = kosu_t1;
		kost[2] = kosu_t2;
		kost[3] = kosu_t3;
		kost[4] = kosu_t4;
		kost[5] = kosu_t5;
		kost[6] = kosu_t6;
		kost[7] = kosu_t7;	
		kost[8] = kosu_t8;
		kost[9] = kosu_t9;		
		
		koss[0] = kosu_s0;
		koss[1] = kosu_s1;
		koss[2] = kosu_s2;
		koss[3] = kosu_s3;
		koss[4] = kosu_s4;
		koss[5] = kosu_s5;
		koss[6] = kosu_s6;
		koss[7] = kosu_s7;	
		koss[8] = kosu_s8;
		koss[9] = kosu_s9;		
		
		
		selcha();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void selcha(){
		
			// bangou_sentaku acts as the loop index. For example, with Serecthair 3, slot 3 shows
			// its model and its koss marker and hides kost. Every other slot shows kost and hides
			// its model and koss.
			foreach (GameObject mody in charas){
				if(score_t.Serecthair == bangou_sentaku){
					mody.SetActive(true);
					
					kost[bangou_sentaku].SetActive(false);
					
					
					koss[bangou_sentaku].SetActive(true);
					
				}else{
					mody.SetActive(false);
					
					kost[bangou_sentaku].SetActive(true);
					
					koss[bangou_sentaku].SetActive(false);
					
				}
					bangou_sentaku = bangou_sentaku +1;
			}
			// Reset so that a later public call to selcha starts again from slot 0.
			bangou_sentaku = 0;
		}
}
