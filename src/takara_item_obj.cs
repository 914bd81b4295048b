/*
 * Controls one placeable item: a short tap on it triggers that item's action on the object tagged
 * ochi_main, and a longer hold drags it on a spring joint and drops it. Start gets the item number
 * from the clone name and reads takara_master.charas to either begin a drag at once or rest
 * frozen. Update tells a tap from a hold with the ClickOn/ClickOff timers. A tap ends in
 * item_bangou, which writes targets into DragRigidbody and score_total; a hold runs the DragObject
 * coroutine. After a drop, landing schedules end_k, which freezes the item and saves its position
 * for takara_master to respawn it.
 */
using UnityEngine;
using System.Collections;

public class takara_item_obj : MonoBehaviour {
	
	//取得宣言
	private Ray ray;
	private RaycastHit hit;
	private GameObject obj;
	private GameObject ochi;
	private score_total score_t;
	public GameObject drag_obj;
	public GameObject drag_obj_i;
	private SpringJoint springJoint;
	private Rigidbody gameObjectsRigidBody;
	/// <summary>
	/// Distance along the mouse ray at which the spring anchor is held during a drag, taken from
	/// the camera-to-item z gap when the drag starts.
	/// </summary>
	private float zpos;
	//アイテム番号
	private int my_number;
	//リリース後かどうか
	private bool release;
	/// <summary>
	/// True while the item touches a floor collider named yuka or yuka_col; set and cleared by the
	/// collision callbacks.
	/// </summary>
	private bool tyakuchi;
	/// <summary>
	/// Set when end_k is scheduled after landing, so it is scheduled only once; a new hold cancels
	/// the pending end_k.
	/// </summary>
	private bool end_kine;
	private bool cansel_f;
	private bool hit_f;
	private string item_n;
	//オフセット距離
	public float distance2 = 0.1f;
	/// <summary>
	/// Velocity kick applied when a drag ends; reset to (0,0,-3) if the item is released above
	/// takasa, otherwise it keeps its last value, which floor contact sets to (0,0,5).
	/// </summary>
	private Vector3 offset = new Vector3(0,0,-3);
	private CameraMove CameraMove;
	private takara_master takara_master;
	bool isClick;
	/// <summary>
	/// Set by ClickOn and outlasting isClick: a press still held after ClickOff has cleared isClick
	/// is read by Update as a drag rather than a tap.
	/// </summary>
	bool click_jyunban;
	private DragRigidbody DragRigidbody;
	private int i_number;
	private int i_number_k;
	private int[] namber = new int[]{0,1,2,3,4,5,6,7};
	public bool c_motion;
	public GameObject item3_eff;
	public Transform eff_pos;
	private GameObject mot_obj;
	/// <summary>
	/// Per-item height threshold compared with the item's y when a drag ends.
	/// </summary>
	private float takasa;
	public GameObject op_sound;
	private GameObject op_sound_i;
	public GameObject op_sound2;
	private GameObject op_sound2_i;
	public GameObject op_sound3;
	public GameObject op_sound4;
	public GameObject op_sound5;
	private int ran;
	private col_r col_r;
	private col_l col_l;
	/// <summary>
	/// True from the start of a drag until end_k runs; while true, a short tap does not use the
	/// item.
	/// </summary>
	private bool kutyu;
	//初期化
	void Start () {
		CameraMove = GameObject.Find("camera_maneger").GetComponent<CameraMove>();
		takara_master = GameObject.Find("takara").GetComponent<takara_master>();
		score_t = GameObject.Find("score").GetComponent<score_total>();
		//オブジェクトのrigidbodyを取得
		gameObjectsRigidBody = gameObject.GetComponent<Rigidbody>();
		//isTriggerをtrue
		transform.GetComponent<Collider>().isTrigger = true;
		
		col_r = GameObject.Find("col_r").GetComponent<col_r>();
		col_l = GameObject.Find("col_l").GetComponent<col_l>();
		
		
		// Matches the name against o_item1(Clone) to o_item8(Clone): for o_item3(Clone),
		// item_number 2 gives my_number 3 and i_number 2, the index into takara_master.charas. If
		// no name matches, my_number stays 0.
		foreach(int item_number in namber){
			i_number_k = item_number + 1;
			
			if(transform.name == ("o_item" + i_number_k + "(Clone)")){
				my_number = i_number_k;
				i_number = item_number;
				
				if(my_number == 4 || my_number == 5){
					takasa = 1.02f;
				}else if(my_number == 8){
					takasa = 0.7f;
				}else if(my_number == 3){
					takasa = 0.9f;
				}else{
					takasa = 0.52f;
				}
				
				// State 1 makes the new item start out held on the spring; state 2 is a placed
				// item, frozen until dragged again.
				if(takara_master.charas[item_number] == 1){
					ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					hit = new RaycastHit();
					CameraMove.cam_target = transform.gameObject;
					CameraMove.item_c_cam();
					//ドラッグメソッド呼び出し
					StartCoroutine("DragObject",hit.distance);
				}else if(takara_master.charas[item_number] == 2){
					
					gameObjectsRigidBody.isKinematic = true;
					gameObjectsRigidBody.useGravity = false;
				}
			}
		}
		
	}
	
	//GameObjectをドラッグで移動させる
	void Update () {
		
		// Fires once the 0.2 s tap window has closed with the button still held, since ClickOn set
		// click_jyunban and ClickOff cleared isClick. Clearing click_jyunban makes it fire once
		// per press, and cancelling end_k keeps a re-grabbed item from being frozen mid-drag.
		if(Input.GetKey(KeyCode.Mouse0) && !isClick && click_jyunban && !score_t.obj_mot_end){
			CancelInvoke ("ClickOn");
			if(end_kine){
				CancelInvoke ("end_k");
			}
			
			click_jyunban = false;
			
			//Rayの作成
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			hit = new RaycastHit();
			
			//レイにオブジェクトが衝突していたら
			if (Physics.Raycast(ray, out hit)){
				obj = hit.collider.gameObject;
				// Both the item itself and an object named after it with a _pos suffix count as a
				// hit.
				if(obj.name == (transform.name + "_pos") ||  obj.name == (transform.name)){
					if(!takara_master.takara_used){
						end_kine = false;
						release = false;
						score_t.obj_camera_state = true;
						
						CameraMove.cam_target = transform.gameObject;
						CameraMove.item_c_cam();
						//ドラッグメソッド呼び出し
						StartCoroutine("DragObject",hit.distance);
					}
				}
			}
		}
		//アイテムを呼び出して使用する処理
		if (Input.GetKeyDown(KeyCode.Mouse0)) {
			//Rayの作成
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			hit = new RaycastHit();
			if (Physics.Raycast(ray, out hit)) {
				obj = hit.collider.gameObject;
				//オブジェクトにタッチされたら
				if(obj.name == (transform.name + "_pos") ||  obj.name == (transform.name)){
					//おちものを検索してスクリプトを取得する
					ochi_kensaku();
					// Marks that this press began on this item, so the release block below reacts
					// only to it.
					hit_f = true;
					//trueならクリック取り消しメソッドを呼ぶ
	        		if (isClick) {
                   		CancelInvoke ("ClickOn");
                	}
	        		//クリック判定メソッドを呼ぶ
	        		Invoke ("ClickOn", 0f);
	            }
			}
		}
		
		//ドラック解除時
		if (Input.GetKeyUp(KeyCode.Mouse0) && hit_f) {
			click_jyunban = false;
			hit_f = false;
			//アイテムにタッチされてクリック判定trueならオブジェクトが使われる処理
			if (isClick && !score_t.takara_open && !score_t.obj_mot_end && !kutyu) {
				item_chara_kidou();
				//item_chara_kidou以降absを入れないでください　ドラッグした位置が使われなくなります
			}
			// A release after a hold, with item_mode 0, zooms the camera out and marks the item
			// released so landing can finish it.
			if(!isClick && score_t.item_mode == 0 && !takara_master.takara_used){
				CameraMove.zoom_out = 2;
				release = true;
			}
		}
		
		// Once released and on the floor, end_k freezes and saves the item one second later.
		if(release && tyakuchi && !end_kine){
			end_kine = true;
			Invoke("end_k",1f);
			
			if(takara_master.charas[2] == 4 || takara_master.charas[4] == 4 || takara_master.charas[5] == 4){
				CameraMove.chara_cam();
			}
		}
	}
	//おちものスクリプト取得
	void ochi_kensaku(){
		// If several objects carry the ochi_main tag, the last one returned is kept.
		foreach(GameObject find_obj in GameObject.FindGameObjectsWithTag ("ochi_main")){
			DragRigidbody = find_obj.GetComponent<DragRigidbody>();
			ochi = find_obj;
		}
	}
	
	//キャラのドラッグ、おちもの方向移動
	void item_chara_kidou(){
		transform.GetComponent<Collider>().isTrigger = false;
		gameObjectsRigidBody.useGravity = false;
		//おちものをドラッグしていない場合
		//ドキッとふしぎマシーンは調整用硬直なし
		if(score_t.item_mode == 0 && !DragRigidbody.foot_walk_f){
			item_bangou();
		}else if(score_t.item_mode == 2 && !DragRigidbody.foot_walk_f){
			item_bangou();
			DragRigidbody.mot_item_modoshi();
			DragRigidbody.fw_modoshi();
		}
	}
	/// <summary>
	/// Shifts the target position that DragRigidbody received in item_bangou along z and disables
	/// this item's sphere collider.
	/// </summary>
	void c_haichi_z(float chara_ofset){
		DragRigidbody.item_pos.z = DragRigidbody.item_pos.z + chara_ofset;
		col_off();
	}
	//x移動
	void c_haichi_x(float chara_ofset){
		DragRigidbody.item_pos.x = DragRigidbody.item_pos.x + chara_ofset;
		col_off();
	}
	
	/// <summary>
	/// Offsets the target toward the ochi side: item at x 0, ochi at x 3 and kyori 1.1 give
	/// item_pos.x 1.1 and r_l false; equal x changes nothing.
	/// </summary>
	void item_1_pos(float kyori){
		if(ochi.transform.position.x > transform.position.x){
			c_haichi_x(kyori);
			DragRigidbody.r_l = false;
			col_off();
		}else if(ochi.transform.position.x < transform.position.x){
			c_haichi_x(kyori * -1);
			DragRigidbody.r_l = true;
			col_off();
		}
	}
	void serihu(){
		// Integer Random.Range excludes 100, so ran is 0 to 99 and each of the four sounds gets 25
		// of the values.
		ran = Random.Range(0,100);
		
		if(ran >= 0 && ran < 25){
			op_sound2_i = Instantiate(op_sound2) as GameObject;
		}else if(ran >= 25 && ran < 50){
			op_sound2_i = Instantiate(op_sound3) as GameObject;
		}else if(ran >= 50 && ran < 75){
			op_sound2_i = Instantiate(op_sound4) as GameObject;
		}else if(ran >= 75 && ran < 100){
			op_sound2_i = Instantiate(op_sound5) as GameObject;
		}
	}
	
	/// <summary>
	/// Writes this item's number and position into DragRigidbody, then the switch adjusts that
	/// position and sets zpow per item. Setting obj_mot_end blocks further taps and drags in
	/// Update; item_mode becomes 1 at the end.
	/// </summary>
	void item_bangou(){
		
		Invoke("serihu",0.5f);
		op_sound_i = Instantiate(op_sound) as GameObject;
		
		DragRigidbody.item_mot = my_number;
		
		DragRigidbody.item_pos = transform.position;
		score_t.obj_mot_end = true;
		
		if(transform.position.z < -2){
			CameraMove.item_zoon_out = false;
		}else{
			CameraMove.item_zoon_out = true;
		}
		
		// A my_number of 0 from an unmatched name skips every case, leaving item_pos at the item's
		// own position.
		switch (DragRigidbody.item_mot){ //数字で分岐
			
		case 1:
			c_haichi_z(0.4f);
			DragRigidbody.zpow = -100;
			break;
		case 2:
			CameraMove.item_cansel = true;
			item_1_pos(1.1f);
			DragRigidbody.zpow = 300;
			DragRigidbody.item_eff = item3_eff;
			DragRigidbody.item_eff_pos = eff_pos;
			break;
			
		case 3:
			CameraMove.item_cansel = true;
			CameraMove.chara_cam();
			c_haichi_z(1f);
			DragRigidbody.zpow = -100;
			break;
		case 4:
			c_haichi_z(0.4f);
			DragRigidbody.zpow = 3000;
			break;
		// Items 5 and 6 leave zpow at whatever DragRigidbody already held.
		case 5:
			CameraMove.item_cansel = true;
			CameraMove.chara_cam();
			c_haichi_x(1f);
			
			break;
			
		case 6:
			CameraMove.chara_cam();
			item_1_pos(1.1f);
			
			break;
		case 7:
			item_1_pos(0.7f);
			DragRigidbody.zpow = -100;
			
			break;
		case 8:
			
			c_haichi_z(1f);
			DragRigidbody.zpow = -100;
			break;
			
		}
		
	    score_t.item_mode = 1;
	}
	
	public void col_on(){
		print("o1");
		
		// Re-enables the sphere collider turned off by col_off one second later, through col_on2.
		Invoke("col_on2",1f);
		
	}
	public void col_on2(){
		print("o0");
		GetComponent<SphereCollider>().enabled = true;
		
	}
	public void col_off(){
		GetComponent<SphereCollider>().enabled = false;
	}
	
	//クリック判定ON
	void ClickOn () {
		isClick = true;
		// isClick lasts 0.2 s and marks a tap; click_jyunban stays set until Update consumes it.
		click_jyunban = true;
	    //0.2秒後にクリック取り消しメソッドを呼ぶ
	    Invoke ("ClickOff", 0.2f);
	}
	
	//クリック判定OFF
	void ClickOff () {
		isClick = false;
	}
	
	void end_k(){
		// Saves the resting position under item_fv plus the item number; together with the item_f
		// flag 2 stored in DragObject, this lets takara_master respawn the item here on its next
		// Start.
		PlayerPrefsX.SetVector3("item_fv" + my_number, transform.position);
		kutyu = false;
		gameObjectsRigidBody.isKinematic = true;
		gameObjectsRigidBody.useGravity = false;
		transform.GetComponent<Collider>().isTrigger = true;
	}
	
	IEnumerator DragObject(float distance){
		// Stays true until end_k, so a tap cannot use the item while it is held or falling.
		kutyu = true;
		score_t.obj_camera_state = true;
		transform.GetComponent<Collider>().isTrigger = false;
		print("otiru");
		gameObjectsRigidBody.isKinematic = false;
		gameObjectsRigidBody.useGravity = true;
		// Marks the item as placed (state 2), both in charas and in PlayerPrefs, as soon as the
		// drag begins.
		takara_master.charas[i_number] = 2;
		PlayerPrefs.SetInt("item_f" + my_number,2);
		drag_obj_i = Instantiate(drag_obj) as GameObject;
		// The spawned drag_obj carries the SpringJoint; its transform is the anchor that follows
		// the mouse and pulls this rigidbody through connectedBody.
		springJoint = drag_obj_i.GetComponent<SpringJoint>();
				//アタッチポイントのpotionをドラック場所に
		springJoint.transform.position = transform.position;
				//connectdBodyに現在クリックしているゲームオブジェクトのリジッドボディを設定
		springJoint.connectedBody = gameObjectsRigidBody;
				//connectionAnchorを取得
		springJoint.anchor = Vector3.zero;
		//アタッチポイントのz軸の位置がカメラと同じになるように移動
		zpos = Camera.main.transform.position.z - transform.position.z;
		
		if (Physics.Raycast(ray, out hit, 100) && hit.collider.name == "yuka") {
		}
		// Each frame the button stays down, the anchor moves to the point zpos units along the
		// current mouse ray; with camera z 5 and item z 1, zpos is 4.
		while(Input.GetMouseButton(0)){
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
	        hit = new RaycastHit();
			//アタッチポイントをマウスとブロックの位置までrayの移動距離直線上に移動（鉛直方向地面まで
			springJoint.transform.position = ray.GetPoint(zpos);
			yield return 0;
		}
		
		// Above takasa the item gets a (0,0,-3) kick; at or below it, offset keeps its last value.
		if(transform.position.y > takasa){
			offset = new Vector3(0,0,-3);
		}
		//ドラッグ終了後 offsetの値分進むベクトルを加える

			
		if(col_r.col_touch){
			// When col_r or col_l reports contact, it is hidden and the item gets an extra upward
			// sideways velocity: +x from col_r, -x from col_l. col_r wins if both touch.
			col_r.hihyouji();
			GetComponent<Rigidbody>().AddForce(2.0f, 3.0f, -1.0f ,ForceMode.VelocityChange);

		}else if(col_l.col_touch){
			col_l.hihyouji();
			GetComponent<Rigidbody>().AddForce(-2.0f, 3.0f, -1.0f ,ForceMode.VelocityChange); 
		}
		
		// Removing the spring object frees the item before the offset kick; release then lets
		// Update schedule end_k once the item lands.
		Destroy(drag_obj_i);
		GetComponent<Rigidbody>().AddForce(offset,ForceMode.VelocityChange);
		release = true;
		score_t.obj_camera_state = false;
		CameraMove.cansel_cam();
		
	}
	//おちものに当たり判定
	void OnCollisionStay(Collision collisionInfo){
		// Any ongoing contact with the floor sets the next drop kick to (0,0,5) and marks the item
		// as landed.
		if(collisionInfo.transform.name == "yuka" || collisionInfo.transform.name == "yuka_col"){
			offset = new Vector3(0,0,5);
			tyakuchi = true;
		}
		
	}
	void OnCollisionExit(Collision collisionInfo){
		if(collisionInfo.transform.name == "yuka" || collisionInfo.transform.name == "yuka_col"){
			tyakuchi = false;
		}
		
	}
}
