/*
 * Restores the eight saved item states and respawns placed items, and handles clicks that spawn
 * takara_base. Start copies item_f1 to item_f8 from PlayerPrefs into score_total and into charas,
 * where index 0 is item 1. It then instantiates each item in state 2 at the position saved under
 * item_fv plus its number. takara_item_obj reads and writes charas and checks takara_used.
 */
using UnityEngine;

public class takara_master : MonoBehaviour {
	
	private score_total score_t;
	private GameObject[] items = new GameObject[8];
	/// <summary>
	/// Holds each item's state; the initial values are replaced in Start.
	/// </summary>
	public int[] charas = new int[]{0,1,2,3,4,5,6,7};
	private int[] namber = new int[]{0,1,2,3,4,5,6,7};
	public GameObject takara_base;
	public CameraMove CameraMove;
	public takara_base takara_base_sc;
	private GameObject takara_base_i;
	public GameObject o_item1;
	public GameObject o_item2;
	public GameObject o_item3;
	public GameObject o_item4;
	public GameObject o_item5;
	public GameObject o_item6;
	public GameObject o_item7;
	public GameObject o_item8;
	public GameObject item_i;
	private string item_n;
	private Vector3 item_pos;
	private Vector3 zero;
	private int kazu;
	private int i_number;
	public GameObject op_sound;
	private GameObject op_sound_i;
	private DragRigidbody DragRigidbody;
	public bool takara_used;
	
	//初期化
	void Start () {
		score_t = GameObject.Find("score").GetComponent<score_total>();
		takara_base_sc = takara_base.GetComponent<takara_base>();
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so items never saved start in state 0.
		score_t.item_f1 = PlayerPrefs.GetInt("item_f1");
		score_t.item_f2 = PlayerPrefs.GetInt("item_f2");
		score_t.item_f3 = PlayerPrefs.GetInt("item_f3");
		score_t.item_f4 = PlayerPrefs.GetInt("item_f4");
		score_t.item_f5 = PlayerPrefs.GetInt("item_f5");
		score_t.item_f6 = PlayerPrefs.GetInt("item_f6");
		score_t.item_f7 = PlayerPrefs.GetInt("item_f7");
		score_t.item_f8 = PlayerPrefs.GetInt("item_f8");
		
		items[0] = o_item1;
		items[1] = o_item2;
		items[2] = o_item3;
		items[3] = o_item4;
		items[4] = o_item5;
		items[5] = o_item6;
		items[6] = o_item7;
		items[7] = o_item8;
		
		charas[0] = score_t.item_f1; 
		charas[1] = score_t.item_f2;
		charas[2] = score_t.item_f3;
		charas[3] = score_t.item_f4;
		charas[4] = score_t.item_f5;
		charas[5] = score_t.item_f6;
		charas[6] = score_t.item_f7;
		charas[7] = score_t.item_f8;
		
		foreach(int item_number in namber){
				
			// Only state 2 items are spawned; charas is filled first, so their own Start sees 2
			// and freezes them in place.
			if(charas[item_number] == 2){
				i_number = item_number + 1; 
				string item_number2 = i_number.ToString();
				item_pos = PlayerPrefsX.GetVector3("item_fv"+item_number2);
				item_i = Instantiate(items[item_number]) as GameObject;
				item_i.transform.position = item_pos;
			}
			
		}
		
	}
	//おちものスクリプト取得
	void ochi_kensaku(){
		// If several objects carry the ochi_main tag, the last one returned is kept.
		foreach(GameObject find_obj in GameObject.FindGameObjectsWithTag ("ochi_main")){
			DragRigidbody = find_obj.GetComponent<DragRigidbody>();
		}
	}
	
	void Update () {
		
	}
	
	void OnClick () {
		// takara_used is set on every click, even when the guard below fails, and from then on
		// takara_item_obj starts no drags.
		takara_used = true;
		//おちものを検索してスクリプトを取得する
		ochi_kensaku();
		if(!score_t.takara_open && !DragRigidbody.mochiage) {
			op_sound_i = Instantiate(op_sound) as GameObject;
			takara_base_i = Instantiate(takara_base) as GameObject;
		}
	}
}
