/*
 * Drives a cannon item. syoujyun picks a side, shows a bubble and arms a click target two seconds
 * later. Once the target is armed, holding the left mouse button over an object with this object's
 * name fires it: effects and a sound object spawn, and 0.2 s later hasya removes the bubble,
 * applies the item score through the tagged object's DragRigidbody, releases it and marks the item
 * used. The animator returns to fw half a second after firing.
 */
using UnityEngine;

public class item5_mot : MonoBehaviour {
	private Animator anim;
	private Ray ray;
	private RaycastHit hit;
	private GameObject obj;
	private DragRigidbody DragRigidbody;
	public GameObject p_obj;
	public GameObject taihou_eff;
	private GameObject eff_i;
	public GameObject eff_pos;
	public bool taihou;
	private score_total score_t;
	private hukidashi_m hukidashi_m;
	private takara_master takara_master;
	public GameObject v_hasya;
	private GameObject v_hasya_i;
	public bool hit_mode;
	public GameObject v_se;
	private GameObject v_se_i;
	public bool hasya_tai;
  // Use this for initialization
  void Start () {
    //アニメーションを担当するコンポーネントを取得
    anim = GetComponent<Animator>();
		this.hukidashi_m = GameObject.Find("hukidashi_m").GetComponent<hukidashi_m>();
		takara_master = GameObject.Find("takara").GetComponent<takara_master>();
  }
  
  // Update is called once per frame
  void Update () {
		// Input.GetKey is true on every frame the button is held, so hit_mode is cleared on the
		// first match to make the shot trigger once.
		if(hit_mode && Input.GetKey(KeyCode.Mouse0)){
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
    		hit = new RaycastHit();
    		if( Physics.Raycast(ray, out hit) ){
    			obj = hit.collider.gameObject;
    			// This compares names rather than identity, so any collider carrying the same name
    			// counts as a hit.
    			if(obj.name == transform.name) {
					hit_mode = false;
					eff();
					//当たり判定切る
					col_fal();

				}
    		}
    	}
  }
	/// <summary>
	/// The incoming r_l is ignored. The method returns 2 when p_obj is right of x = 0 and 3
	/// otherwise, and it sets the matching bubble mode (4 or 3, offset 0.5 from the Hips child) on
	/// hukidashi_m before huki5 reads it.
	/// </summary>
	public int syoujyun(int r_l){
		Invoke ("col_on",2f);
		if(p_obj.transform.position.x > 0){
			r_l = 2;
			this.hukidashi_m.r_l = 4;
			this.hukidashi_m.pos_f = 0.5f;
			this.hukidashi_m.huki5();
			anim.SetBool ("item05_r",true);
			return r_l;
		}else{
			r_l = 3;
			this.hukidashi_m.r_l = 3;
			this.hukidashi_m.pos_f = 0.5f;
			this.hukidashi_m.huki5();
			anim.SetBool ("item05_l",true);
			return r_l;
		}
	}
	public void col_on(){
		hit_mode = true;
		transform.GetComponent<Collider>().enabled = true;
	}
	public void col_fal(){
		hit_mode = false;
		transform.GetComponent<Collider>().enabled = false;
	}
	public void eff (){
		eff_i = (GameObject)Instantiate (taihou_eff);
		v_hasya_i = (GameObject)Instantiate (v_hasya);
		eff_i.transform.position = eff_pos.transform.position;
		v_se_i = (GameObject)Instantiate (v_se);
		Invoke ("hasya",0.2f);
	}
	public void hasya(){
		// hasya_tai stays true for one second, until hasha_f_f clears it.
		hasya_tai = true;
		Invoke ("hasha_f_f",1f);
		this.hukidashi_m.del_huki();
		ochi_kensaku();
		DragRigidbody.score_item5h();
		DragRigidbody.release_syori ();
		DragRigidbody.mot_item_modoshi();
		score_t = GameObject.Find("score").GetComponent<score_total>();
		score_t.item5use = true;
		// Marks the fifth takara_master entry as used.
		this.takara_master.charas[4] = 2;
		Invoke ("fw_return2",0.5f);
	}
	private void hasha_f_f(){
		hasya_tai = false;
	}
	private void fw_return(){
		anim.SetBool ("fw",false);
	}
	private void fw_return2(){
		anim.SetBool ("item05_l",false);
		anim.SetBool ("item05_r",false);
		anim.SetBool ("fw",true);
	}
	private void ochi_kensaku(){
		foreach(GameObject find_obj in GameObject.FindGameObjectsWithTag("ochi_main")){
			DragRigidbody = find_obj.GetComponent<DragRigidbody>();
		}
	}
	void LateUpdate (){
	}
}
