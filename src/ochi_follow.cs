/*
 * Drives the player character in a touch-controlled action stage: Update reads the Animator's
 * current state and the mouse/touch input, FixedUpdate turns the resulting flags into Rigidbody
 * velocity and facing, and Invoke timers end each move. Taps start or buffer a chained attack
 * combo aimed at the nearest "ene_hon"-tagged object, drags walk, fast swipes dodge, and a press
 * held still charges a gauge. Enemy hits arrive through OnCollisionEnter or the public damage
 * methods as flags that the next Update consumes, subtracting from the HP kept on score_total.
 * Timer results and death lead to slow-motion, win, lose or time-over sequences that lock input
 * and load the quest scene. Many booleans are shared between the per-frame methods and the delayed
 * callbacks, so the order in which they are set and cleared decides which movement wins.
 */
using UnityEngine;
using System.Collections.Generic;  //リストを扱う場合、絶対にいる！
public class ochi_follow : MonoBehaviour {

	public float smoothing = 0.01f;
	/// <summary>
	/// Input locks: master_tap blocks tap attacks and, with master_move, the held-press walk and
	/// charge; master_fric blocks swipe dodges. all_rock sets all three and all_rock_false clears
	/// them.
	/// </summary>
	public bool master_tap;
	public bool master_fric;
	public bool master_move;
	private AnimatorStateInfo currentBaseState;
	private Vector3 offset;
	private chara_hyouji chara_hyouji;
	public int kougeki_zako;
	private zako_kougeki zako_kougeki;
	private ochi_hp ochi_hp;
	/// <summary>
	/// Set from the character level in Start; at every level it equals one tenth of the starting
	/// HP.
	/// </summary>
	public float ochi_kougeki;
	bool fw_f;
	protected Animator anim;
	int speedId;
	public GameObject at01hit;
	public GameObject at02hit;
	public GameObject at03hit;
	public GameObject at04hit;
	public GameObject at05hit;
	public GameObject at06hit;
	public GameObject at07hit;
	public GameObject at_sp_hit;
	public GameObject attotuhit;
	public GameObject hi_model;
	public GameObject low_model;
	private hitu_gage hitu_gage;
	private fin_hani fin_hani;
	public GameObject zako_target;
	public GameObject yari;
	public GameObject razer;
	public bool razer_tyu;
	public GameObject sp_ef;
	public GameObject tame_ef;
	public GameObject kaihou_ef;
	public GameObject totu_ef;
	private GameObject totu_ef_i;
	public GameObject totu_ef_pos;
	public GameObject kaen_ef;
	public GameObject koori_ef;
	private GameObject kaen_ef_i;
	public Xft.XWeaponTrail SimpleTrail;
	public Xft.XWeaponTrail Trail_leg_r;
	public Xft.XWeaponTrail Trail_leg_l;
	private ShakeCamera ShakeCamera;
	public GameObject hit_s;
	public GameObject hit_m;
	public GameObject hit_l;
	public GameObject eff_pos;
	private GameObject eff_pos_i;
	/// <summary>
	/// Screen-space pixel distance between the press start and the current or release position;
	/// over 20 counts as a drag, over 80 on release as a swipe.
	/// </summary>
	float dis_frick = 0;
	bool isFlick;
	bool isClick;
	bool kaiten;
	bool front_idou;
	bool n_idou;
	private Vector3 touchStartPos;
	private Vector3 touchEndPos;
	private Vector3 tapStartPos;
	private Vector3 tapEndPos;
	public Vector3 point;
	public Vector3 velocity;
	private float directionX;
	private float directionY;
	/// <summary>
	/// Yaw in degrees, last computed from (x, z) in FixedUpdate.
	/// </summary>
	float radian = 0;
	private score_total score_t;
	/// <summary>
	/// Planar velocity from the last drag or swipe: the screen delta times movePower.
	/// </summary>
	float x, z;
	Vector3 desiredVelocity;
	bool totu_idou;
	/// <summary>
	/// Buffered tap, read by the mot_end methods to chain the next combo step.
	/// </summary>
	private bool tapon;
	private bool dm_start_f;
	private bool atk_idou;
	private float atk_end_timing;
	/// <summary>
	/// True while an attack, damage or get-up state plays; it blocks drag walking here and drag
	/// velocity in FixedUpdate, and is reset in Idle.
	/// </summary>
	private bool at_rock;
	/// <summary>
	/// True once a combo has started; a tap while it is set is buffered in tapon instead of
	/// starting a new combo.
	/// </summary>
	private bool f_inpact;
	private bool mrock_totu = false;
	public GameObject cam_sp;
	public GameObject cam_shibou;
	public GameObject cam_slo;
	public GameObject cam_kime;
	public GameObject cam_kime2;
	public GameObject cam_start;
	public GameObject cam_time;
	private bool ene_kaiten;
	/// <summary>
	/// Speed used by whichever movement mode is active: knock-back, dodge, lunge or dash.
	/// </summary>
	private float iryoku;
	public bool idoufw;
	private bool dm_rock;
	private float speed_mag;
	private float dis_zako;
	private bool at_idou_loop;
	/// <summary>
	/// Count of plain combo attacks against a visible target in the last 3 seconds (two_geki_ful
	/// resets it); at 1 or more a far target triggers the chasing dash.
	/// </summary>
	private int syogeki_kaisu = 0;
	public bool odm_hit;
	public bool odm_hit_m;
	public bool odm_hit_l;
	public bool sp_on;
	private bool sp_dm;
	public bool sp_tame;
	public bool sp_tame2;
	bool hutobi_f;
	public bool cont_on;
	public bool mup;
	public bool tukami;
	public bool fade_anim;
	private Rigidbody rb;
	private Vector3 zVel;
	/// <summary>
	/// 0 while alive; life_keisan sets 1 when HP runs out, which stops input and turns later hits
	/// into knock-downs.
	/// </summary>
	public int shibou = 0;
	public bool fail_ui;
	public bool comp_ui;
	public bool start_ui;
	public bool time_ui;
	public ochi_timmer timmer;
	public bool game_end;
	private bool time_out_f;
	private bool q_faild_f;
	private RaycastHit hit;
	/// <summary>
	/// Replaced in Start by a mask of every layer except the one this object is on at that moment;
	/// the wall checks in atmot and kensaku use it.
	/// </summary>
	int layerMask = 1 << 10;
	/// <summary>
	/// Value 1 requests the slow-motion finish; Update moves it to 2 so the request is handled a
	/// single time.
	/// </summary>
	public int stels = 0;
	float ochi_m_hp;
	public bool kaen_dm;
	/// <summary>
	/// Limits the burn or freeze effect to one spawn per second.
	/// </summary>
	private bool kaen_ef_inter = false;
	public bool st_rock;
	
	public bool tutorial = false;
	public bool tuto_tap = false;
	public bool tuto_tame = false;
	public bool tuto_flic = false;
	public int tuto_idou_f = 0;
	public int tuto_tap_f = 0;
	public int tuto_flic_f = 0;
	public int tuto_tame_f = 0;
	public int tuto_razer_f = 0;
	
	public GameObject vo1;
	private GameObject vo1_i;
	public GameObject vo2;
	private GameObject vo2_i;
	public GameObject vo3;
	private GameObject vo3_i;
	public GameObject vo4;
	private GameObject vo4_i;
	public GameObject vo5;
	private GameObject vo5_i;
	public GameObject vokai;
	private GameObject vokai_i;
	public GameObject vodm1;
	private GameObject vodm1_i;
	public GameObject vodm2;
	private GameObject vodm2_i;
	public GameObject vodm3;
	private GameObject vodm3_i;
	public GameObject vmake1;
	private GameObject vmake1_i;
	
	public GameObject kachi1;
	private GameObject kachi1_i;
	public GameObject kachi2;
	private GameObject kachi2_i;
	
	public GameObject vhuri1;
	private GameObject vhuri1_i;
	public GameObject vhuri2;
	private GameObject vhuri2_i;
	public GameObject vhuri3;
	private GameObject vhuri3_i;
	public GameObject vhuri4;
	private GameObject vhuri4_i;
	public GameObject vhuri5;
	private GameObject vhuri5_i;
	public GameObject vhuri6;
	private GameObject vhuri6_i;
	public GameObject vhuri7;
	private GameObject vhuri7_i;
	
	public GameObject vtame;
	private GameObject vtame_i;
	public GameObject vrazer;
	private GameObject vrazer_i;
	public GameObject v_r_dm1;
	private GameObject v_r_dm1_i;
	public GameObject v_run;
	private GameObject v_run_i;
	private bool run_f_one;
	
	private bool tame_s = false;
	/// <summary>
	/// Random 0–99 drawn in Start; picks the victory voice in kachi_f.
	/// </summary>
	private int v_ran;
	public bool sp_hit;
	
	ochi_sound_main ochi_sound_main;
	
	private GoogleMobileAdsDemoScript GoogleMobileAdsDemoScript;

	/// <summary>
	/// Pixels-to-speed factor: a 100-pixel drag gives a speed component of 4.
	/// </summary>
	private float movePower = 0.04f;
	/// <summary>
	/// Multiplier on sokudo when lunging at a target.
	/// </summary>
	float at_s = 2f;
	void Start () 
	{
		Input.multiTouchEnabled = false;
		// Computed from the layer at Start time; later switches between layers 11 and 12 do not
		// change it.
		layerMask = ~(1 << gameObject.layer);
		anim = GetComponent<Animator>();
		speedId = Animator.StringToHash("Speed");
		this.hitu_gage = GameObject.Find("hitu_gage").GetComponent<hitu_gage>();
		this.ShakeCamera = GameObject.Find("ShakeCamera").GetComponent<ShakeCamera>();
		this.fin_hani = GameObject.Find("jyoutai").GetComponent<fin_hani>();
		rb = GetComponent<Rigidbody>();
		score_t = GameObject.Find("score").GetComponent<score_total>();
		this.ochi_hp = GameObject.Find("ochi_hp").GetComponent<ochi_hp>();
		this.ochi_sound_main = GameObject.Find("ochi_sound_main").GetComponent<ochi_sound_main>();
		
		this.GoogleMobileAdsDemoScript = GameObject.Find("score").GetComponent<GoogleMobileAdsDemoScript>();
		// The banner is removed on entering the stage; time_up_seane requests it again on leaving.
		this.GoogleMobileAdsDemoScript.bannerView.Destroy();
		// Levels 1–9 override these defaults; any other level keeps 10 attack and 100 HP.
		// ochi_m_hp keeps the maximum that damege_parsent divides by.
		ochi_kougeki = 10;
		score_t.ochi_hp = 100;
		ochi_m_hp = 100;
		if(score_t.chara_lv == 1){
			ochi_kougeki = 30;
			score_t.ochi_hp = 300;
			ochi_m_hp = 300;
		}else if(score_t.chara_lv == 2){
			ochi_kougeki = 50;
			score_t.ochi_hp = 500;
			ochi_m_hp = 500;
		}else if(score_t.chara_lv == 3){
			ochi_kougeki = 80;
			score_t.ochi_hp = 800;
			ochi_m_hp = 800;
		}else if(score_t.chara_lv == 4){
			ochi_kougeki = 120;
			score_t.ochi_hp = 1200;
			ochi_m_hp = 1200;
		}else if(score_t.chara_lv == 5){
			ochi_kougeki = 190;
			score_t.ochi_hp = 1900;
			ochi_m_hp = 1900;
		}else if(score_t.chara_lv == 6){
			ochi_kougeki = 300;
			score_t.ochi_hp = 3000;
			ochi_m_hp = 3000;
		}else if(score_t.chara_lv == 7){
			ochi_kougeki = 480;
			score_t.ochi_hp = 4800;
			ochi_m_hp = 4800;
		}else if(score_t.chara_lv == 8){
			ochi_kougeki = 760;
			score_t.ochi_hp = 7600;
			ochi_m_hp = 7600;
		}else if(score_t.chara_lv == 9){
			ochi_kougeki = 1500;
			score_t.ochi_hp = 15000;
			ochi_m_hp = 15000;
		}
		score_t.ochi_damege = 0;
		this.ochi_hp.hp_keisan();
		tail_leg_eff_end();
		tail_eff_end();
		timmer = GameObject.Find("timmer").GetComponent<ochi_timmer>();
		
		// Controls stay locked and the object stays on layer 12 until start_ensyutu calls
		// all_rock_false.
		all_rock();
		v_ran = UnityEngine.Random.Range(0,100);
	}

	// Update is called once per frame
	// SetFloat はアニメーションのパラメータを変更している
	void Update () 
	{
		// The Animator's current base-layer state decides which flags are reset this frame; each
		// block below compares its full path hash.
		currentBaseState = anim.GetCurrentAnimatorStateInfo(0);
		speed_mag = velocity.magnitude;
		anim.SetFloat( speedId, speed_mag ); 
		
		// fw_f is a deferred request raised by the mot_end steps, by mot_endtotu and by releasing
		// after a charge; consuming it here turns the trails off and raises fw once.
		if(fw_f){
			tail_leg_eff_end();
			tail_eff_end();
			fw_f = false;
			anim.SetBool("fw", true);
		}
		
		// Back in Idle, every attack and damage lock is released and the hit colliders are turned
		// off; idoufw is cleared 0.5 s later by atcamera.
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.Idle")){
			anim.SetBool("dm_tyu",false);
			anim.SetBool("fw",false);
			anim.SetBool("walk",false);
			at_rock = false;
			mrock_totu = false;
			f_inpact = false;
			col_hit_cansel();
			dmend();
			Invoke("atcamera", 0.5f);
			tail_leg_eff_end();
			tail_eff_end();
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.Walk")){
		}
		// Every attack state keeps at_rock set so drags cannot move the body mid-swing; at01 and
		// the at06 dash also mark the combo as started.
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.ikusa_at01")){
			f_inpact = true;
			at_rock = true;
		}else{
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.ikusa_at02")){
			at_rock = true;
		}else{
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.ikusa_at03")){
			at_rock = true;
		}else{
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.ikusa_at04")){
			at_rock = true;
		}else{
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.ikusa_at05")){
			at_rock = true;
		}else{
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.ikusa_at06")){
			at_rock = true;
		}else{
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.ikusa_at06idou")){
			f_inpact = true;
			at_rock = true;
		}else{
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.ikusa_at07")){
			at_rock = true;
		}else{
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.ikusa_at08")){
			at_rock = true;
		}else{
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.ikusa_at09")){
			at_rock = true;
		}else{
		}
		// Clearing attotu on entry keeps the thrust from retriggering; mrock_totu blocks swipe
		// dodges while it plays.
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.ikusa_at_totushin")){
			anim.SetBool("attotu",false);
			mrock_totu = true;
			at_rock = true;
		}else{
		}
		// Damage states cancel all attack movement and drop any buffered tap, so a hit interrupts
		// the combo; dm_tyu stays true until Idle clears it.
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.ikusa_dms")){
			f_inpact = false;
			at_rock = true;
			atk_idou = false;
			totu_idou = false;
			at_idou_loop = false;
			anim.SetBool("dms",false);
			anim.SetBool("walk",false);
			anim.SetBool("dm_tyu",true);
			tapon = false;
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.ikusa_dmm")){
			f_inpact = false;
			at_rock = true;
			atk_idou = false;
			totu_idou = false;
			at_idou_loop = false;
			anim.SetBool("dmm",false);
			anim.SetBool("walk",false);
			anim.SetBool("dm_tyu",true);
			tapon = false;
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.ikusa_hutobi")){
			f_inpact = false;
			at_rock = true;
			atk_idou = false;
			totu_idou = false;
			at_idou_loop = false;
			tapon = false;
			anim.SetBool("hutobi",false);
			anim.SetBool("walk",false);
			anim.SetBool("dm_tyu",true);
		}
		// The dodge trigger is cleared so it plays once; this state itself does not set at_rock.
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.ikusa_kaihi")){
			f_inpact = false;
			anim.SetBool("kaihi",false);
			anim.SetBool("walk",false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.ikusa_up")){
			f_inpact = false;
			at_rock = true;
			anim.SetBool("seizon",false);
		}
		// Charge and skill triggers are one-shot: each is cleared as soon as its state is entered.
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.ikusa_tame")){
			anim.SetBool("seizon",false);
			anim.SetBool("tame",false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.ikusa_sp")){
			anim.SetBool("sp",false);
		}

		// マウスボタンのクリック

		if (Input.GetKeyDown (KeyCode.Mouse0)) {
			// Presses count only while fin_hani.hit_tyuu is true and the character is alive. The
			// flick window is 0.8 s and the click window set by ClickOn is 0.2 s; restarting
			// FlickOff keeps one pending timer per press.
			if(fin_hani.hit_tyuu){
				if(shibou == 0){
					mup = false;
					isFlick = true;
					touchStartPos = new Vector3 (Input.mousePosition.x, Input.mousePosition.y ,Input.mousePosition.z);
					CancelInvoke("FlickOff");
					Invoke("FlickOff", 0.8f);
					ClickOn ();
				}
			}
		}

		// マウスボタンが押されたままの状態
		if (Input.GetKey (KeyCode.Mouse0) && !master_move && fin_hani.hit_tyuu && !master_tap) {
			if(shibou == 0){
				touchEndPos = new Vector3 (Input.mousePosition.x, Input.mousePosition.y ,Input.mousePosition.z);
				// Example: a drag from (100,100) to (200,100) gives dis_frick 100, over 20, so the
				// character walks with x = 4, z = 0. Starting to walk cancels any charge; once
				// sp_tame is set, drags are ignored and charging continues.
				dis_frick = Vector3.Distance(touchEndPos, touchStartPos);
				if (dis_frick > 20 && !sp_tame) {
					if(!run_f_one){
						run_f_one = true;
						v_run_f();
					}
					CancelInvoke("pow_tame");
					CancelInvoke("pow_tame_fix");
					pow_tame_false();
					
					anim.SetBool("walk",true);
					// Ending the click window here means a release after a drag is never read as a
					// tap.
					ClickOff ();
					if(!dm_rock && !hutobi_f && !at_rock){
						cont_on = true;
						directionX = touchEndPos.x - touchStartPos.x;
						directionY = touchEndPos.y - touchStartPos.y;
						x = directionX * movePower;
						z = directionY * movePower;
						kaiten = true;
						n_idou = true;
					}
					if(tutorial && tuto_idou_f == 0){
						tuto_idou_f = 1;
					}
				}
				// A press held within 20 pixels schedules the charge start 0.5 s later; a new call
				// is scheduled each such frame, and dragging or releasing cancels all of them.
				if ((touchStartPos == touchEndPos || dis_frick <= 20) && !at_rock) {
					if(!tuto_tame){
						Invoke ("pow_tame_fix", 0.5f);
					}
				}
			}
		}
		
		// マウスボタンが離された瞬間
		if (Input.GetKeyUp (KeyCode.Mouse0) && shibou == 0) {
			// Release always ends walking and charging; a release with charge built (sp_tame)
			// raises fw_f to leave the charge pose.
			cont_on = false;
			tukami = false;
			mup = true;
			n_idou = false;
			CancelInvoke("pow_tame");
			CancelInvoke("pow_tame_fix");
			pow_tame_false();
			if(run_f_one){
				run_f_one = false;
				v_run_d();
			}
			if(sp_tame){
				fw_f = true;
				sp_tame = false;
			}
			// Released within 0.2 s of the press: a tap. With no combo running it starts one
			// through ichigekime; during a combo it only sets tapon, which the next mot_end step
			// reads.
			if (isClick && !tuto_tap) {
				isClick = false;
				CancelInvoke("ClickOff");
				if(!master_tap){
					if(!dm_rock){
						if(!f_inpact){
							ichigekime();
						}else{
							tapon = true;
							if(tutorial && tuto_tap_f == 0){
								tuto_tap_f = 1;
							}
						}
					}
				}
			} else {
				// Otherwise a swipe: over 80 pixels within the 0.8 s flick window makes a 0.5 s
				// dodge at speed 11 in the swipe direction, since kaiten turns the body first and
				// front_idou then moves it forward.
				touchEndPos = new Vector3 (Input.mousePosition.x, Input.mousePosition.y ,Input.mousePosition.z);
				if (isFlick && !tuto_flic ) {
					if(!master_fric){
						dis_frick = Vector3.Distance(touchEndPos, touchStartPos);
						if (!mrock_totu && dis_frick > 80 && shibou == 0) {
							CancelInvoke("stop_m");
							directionX = touchEndPos.x - touchStartPos.x;
			           		directionY = touchEndPos.y - touchStartPos.y;
							x = directionX * movePower;
							z = directionY * movePower;
							kaiten = true;
							Invoke ("kaihi_off", 0.1f);
							anim.SetBool("kaihi",true);
							iryoku = 11;
							front_idou = true;
							hutobi_s();
							Invoke("stop_m",0.5f);
							if(tutorial && tuto_flic_f == 0){
								tuto_flic_f = 1;
							}
						}
					}
				}else{

				}
			}
		}
		// Hit flags are consumed once; during the clear slow-motion, during the skill (sp_dm) or
		// after game end they are dropped with no damage. A small hit knocks back at speed 6 for
		// 0.12 s, or knocks down at 13 for 0.6 s once shibou is set.
		if (odm_hit && !timmer.time_out_seikou && !sp_dm && !game_end) {
			tail_leg_eff_end();
			tail_eff_end();
			odm_hit = false;
			dm_cansel();
			life_keisan();
			if(shibou == 0){
				damege_flo(6, "dms", 0.12f);
			}else{
				damege_flo(13, "hutobi", 0.6f);
			}
		}else{
			odm_hit = false;
		}
		
		if (odm_hit_m && !timmer.time_out_seikou && !sp_dm && !game_end) {
			odm_hit_m = false;
			dm_cansel();
			tail_leg_eff_end();
			tail_eff_end();
			life_keisan();
			if(shibou == 0){
				damege_flo(6, "dmm", 0.12f);
			}else{
				damege_flo(13, "hutobi", 0.6f);
			}
		}else{
			odm_hit_m = false;
		}
		
		// Large hits always knock down: speed 13 for 0.6 s, and okiagari 1.1 s later raises the
		// character if still alive.
		if (odm_hit_l && !timmer.time_out_seikou && !sp_dm && !game_end) {
			odm_hit_l = false;
			tail_leg_eff_end();
			tail_eff_end();
			dm_cansel();
			life_keisan();
			damege_flo(13, "hutobi", 0.6f);
		}else{
			odm_hit_l = false;
		}
		
		// Each timer outcome is handled once, guarded by its own latch. A successful time-out
		// shares time_out_f with the time-over check, so only the first of the two runs.
		if (timmer.time_out && !time_out_f && shibou == 0) {
			time_out_f = true;
			timeover_com();
		}
		
		if (timmer.q_faild && !q_faild_f) {
			q_faild_f = true;
			print("si2");
			shibou_com();
		}
		
		// Time.timeScale 0.1 slows the game tenfold; the final damage percentage is stored before
		// slo_cam_on locks everything.
		if(timmer.time_out_seikou && !time_out_f){
			time_out_f = true;
			Time.timeScale = 0.1f;
			damege_parsent();
			slo_cam_on();
		}
		
		if(stels == 1){
			stels = 2;
			Time.timeScale = 0.1f;
			slo_cam_on();
		}
	}
	
	//レベル計算(倍率)
	private void hp_kei(int lvv){
		// Multiplies attack and HP by 3 + 2 × (lvv − 1): lvv 1 gives ×3 and lvv 4 gives ×9; the
		// maximum HP follows the new HP.
		int kei_lv = lvv - 1;
		kei_lv = kei_lv * 2;
		kei_lv = 3 + kei_lv;
		ochi_kougeki = ochi_kougeki * kei_lv;
		score_t.ochi_hp = score_t.ochi_hp * kei_lv;
		ochi_m_hp = score_t.ochi_hp;
	}
	
	public void damege_parsent(){
		// Percentage of maximum HP lost, rounded half up: 750 of 1000 left gives (1 − 0.75) × 100
		// + 0.5 = 25.5, stored as 25. HP below zero gives values over 100.
		score_t.ochi_damege = (int)((1 - score_t.ochi_hp / ochi_m_hp) * 100 + 0.5);
	}
	
	/// <summary>
	/// Stops everything a hit must interrupt: pending charge and cont_f timers, attack colliders,
	/// drag and attack movement, the at06 dash flag and the trails. The knock-back itself is
	/// started afterwards by damege_flo.
	/// </summary>
	private void dm_cansel(){
		CancelInvoke("pow_tame");
		CancelInvoke("pow_tame_fix");
		CancelInvoke("cont_f");
		col_hit_cansel();
		pow_tame_false();
		cont_on = false;
		n_idou = false;
		atk_idou = false;
		at_idou_loop = false;
		anim.SetBool("at06idou", false);
		kaiten = false;
		tail_leg_eff_end();
		tail_eff_end();
	}
	
	/// <summary>
	/// Starts a knock-back: FixedUpdate pushes the body backwards at iryo until dm_idou_end runs
	/// dmkyori seconds later, after turning it toward the nearest enemy. The hutobi motion also
	/// sets hutobi_f, which blocks drag movement until hutobi_s clears it.
	/// </summary>
	private void damege_flo(float iryo, string motna, float dmkyori){
		if(motna == "hutobi"){
			hutobi_f = true;
			Invoke ("okiagari", 1.1f);
		}
		zako_target = serchTag(gameObject,"ene_hon");
		iryoku = iryo;
		Invoke ("dm_idou_end", dmkyori);
		anim.SetBool(motna ,true);
		
		dm_start_f = true;
		ene_kaiten = true;
	}
	
	private void life_keisan(){
		// Subtracts the last stored enemy attack value. Death is decided only while shibou is 0
		// and timmer.ripare_f is false; the lose sequence starts 2 s later and the pending get-up
		// is cancelled.
		score_t.ochi_hp = score_t.ochi_hp - kougeki_zako;
		damege_parsent();
		if(score_t.ochi_hp <= 0 && shibou == 0 && timmer.ripare_f == false){
			shibou = 1;
			CancelInvoke("okiagari");
			timmer.sibou = true;
			Invoke("shibou_com", 2f);
		}
	}
	
	void FixedUpdate ()
	{
		// Samples the Rigidbody's velocity at a point taken from world (0, −0.2, 0) through
		// InverseTransformPoint; Update reads it for the Speed parameter and the lunge uses it for
		// its stop check.
		point = transform.InverseTransformPoint(new Vector3(0, -0.2f, 0));
		velocity = rb.GetPointVelocity(point);
		
		// While charging, the gauge and camera shake advance every physics step.
		if(sp_tame2){
			pow_tame();
		}
		
		// The velocity blocks below run in order and later ones overwrite earlier ones:
		// knock-back, drag walk, forward step, thrust, lunge, dash. front_idou also ends any
		// knock-back.
		if(dm_start_f){
			zVel = Vector3.back * iryoku;
			rb.velocity = transform.TransformDirection(zVel);
		}
		
		if(n_idou && !at_rock){
			rb.velocity = new Vector3(x ,0 ,z);	
		}

		
		// Turns to face the drag or swipe vector: x = 4, z = 0 gives atan2(4, 0) = 90°, facing
		// world +X.
		if (kaiten) {
			kaiten = false;
			radian = Mathf.Atan2(x, z) * Mathf.Rad2Deg;
			transform.rotation = Quaternion.Euler (0, radian, 0);
		}
		if(front_idou){
			dm_start_f = false;
			rb.velocity = transform.forward * iryoku;
		}
		
		if(totu_idou){
			rb.velocity = transform.forward * iryoku;
		}
		
		// Yaw-only turn toward the target; pitch and roll are zeroed so the body stays upright.
		if(ene_kaiten){
			ene_kaiten = false;
			if(zako_target != null){
				Vector3 eu = Quaternion.LookRotation (zako_target.transform.position - transform.position).eulerAngles;
				eu.x = 0;
				eu.z = 0;
				transform.rotation = Quaternion.Euler (eu);
			}
		}
		
		// Lunge: with no target, move forward at iryoku and stop after atk_end_timing. With a
		// target the velocity is 3 × offset × at_s, so a target 2 units away gives 12 units/s,
		// shrinking as it closes; the lunge ends when the sampled speed is under 0.2, or 2.5 ×
		// atk_end_timing later.
		if(atk_idou){
			if (zako_target == null) {
				rb.velocity = transform.forward * iryoku;
				Invoke ("stop_m", atk_end_timing);
				idoufw = true;
			}else{
				ene_kaiten = true;
				rb.velocity = sokudo(zako_target.transform.position) * at_s;
				if(velocity.magnitude < 0.2){
					atk_idou = false;
				}else{
					Invoke ("stop_m", atk_end_timing * 2.5f);
				}
				idoufw = true;
			}
		}
		// Chasing dash: follow the target until within 2 units, then switch to at06; stop_m2
		// forces the same switch when the timer from atmot2 fires first. With no target it moves
		// straight ahead until then.
		if(at_idou_loop){
			if (zako_target == null) {
				rb.velocity = transform.forward * iryoku;
				idoufw = true;
			}else{
				dis_zako = Vector3.Distance(transform.position, zako_target.transform.position);
				ene_kaiten = true;
				rb.velocity = sokudo(zako_target.transform.position) * at_s;
				if(dis_zako < 2){
					at_idou_loop = false;
					anim.SetBool("at06", true);
					anim.SetBool("at06idou", false);
				}else{
				}
			}
		}
	}
	
	/// <summary>
	/// Plays a sound through the ochi_sound_saisei component that se must carry.
	/// </summary>
	void voice_s(GameObject se){
		ochi_sound_saisei syuri = se.GetComponent<ochi_sound_saisei>();
		syuri.sai();
	}
	
	/// <summary>
	/// attotu_stop is a one-frame pulse: atstop sets it and it is cleared after every Update.
	/// </summary>
	void LateUpdate(){
		anim.SetBool("attotu_stop",false);
	}

	/// <summary>
	/// Public hit entry points only store the damage and raise a flag; the next Update applies it.
	/// </summary>
	public void gud_damege_s(int f_dame){
		kougeki_zako = f_dame;
		odm_hit = true;
	}
	
	public void gud_damege_l(int f_dame){
		kougeki_zako = f_dame;
		hit_l_eff_start();
		odm_hit_l = true;
	}
	
	/// <summary>
	/// f_or_k picks the effect, true for koori_ef and false for kaen_ef; damage applies on every
	/// call but the effect spawns at most once per second.
	/// </summary>
	public void fire_damege(int f_dame, bool f_or_k){
		kougeki_zako = f_dame;
		odm_hit = true;
		if(kaen_ef_inter == false){
			kaen_ef_inter = true;
			fire_ef_p(f_or_k);
			Invoke("fire_inter_ful", 1);
		}
	}
	
	public void fire_damege2(int f_dame, bool f_or_k){
		kougeki_zako = f_dame;
		odm_hit_l = true;
		if(kaen_ef_inter == false){
			kaen_ef_inter = true;
			fire_ef_p(f_or_k);
			Invoke("fire_inter_ful", 1);
		}
	}
	
	private void fire_inter_ful(){
		kaen_ef_inter = false;
	}
	
	/// <summary>
	/// Parents the effect under the child named Hips at its current position so it follows the
	/// body.
	/// </summary>
	private void fire_ef_p(bool fk){
		GameObject ad = transform.FindChild("Hips").gameObject;
		float orex = ad.transform.position.x;
		float orey = ad.transform.position.y;
		float orez = ad.transform.position.z;
		if(fk){
			kaen_ef_i = Instantiate(koori_ef) as GameObject;
		}else{
			kaen_ef_i = Instantiate(kaen_ef) as GameObject;
		}
		kaen_ef_i.transform.position = new Vector3(orex, orey, orez);
		kaen_ef_i.transform.parent = ad.transform;
	}
	
	/// <summary>
	/// An enemy attack collider (zako_kougeki) deals its kougeki: the spear's atz01mhit and the ground
	/// hits as a medium hit, atz01lhit, the thrust and the tornado as a knock-back, the rest as a small hit.
	/// </summary>
	void OnCollisionEnter(Collision col){
		zako_kougeki = col.collider.GetComponent<zako_kougeki>();
		if(zako_kougeki == null){
			return;
		}
		kougeki_zako = zako_kougeki.kougeki;
		string hit_name = col.transform.name;
		if(hit_name == "atz01lhit" || hit_name == "at_zako_totu" || hit_name == "tatu_col"){
			hit_l_eff_start();
			odm_hit_l = true;
		}else if(hit_name == "atz01mhit" || hit_name.IndexOf("jimen_d_hit") == 0){
			hit_m_eff_start();
			odm_hit_m = true;
		}else{
			hit_s_eff_start();
			odm_hit = true;
		}
	}
	
	void OnCollisionStay(Collision col){
	}
	
	/// <summary>
	/// Starts a lunge attack toward whatever zako_target already holds, so callers set it first.
	/// </summary>
	private void atmot0(string motname, float timing, float ats){
		atk_end_timing = timing;
		iryoku = ats;
		atk_idou = true;
		mot_kaijyo ();
		anim.SetBool(motname, true);
	}
	
	/// <summary>
	/// Finds a fresh target and drops it when the first collider on the straight line to it has a
	/// name starting with wall, so the lunge goes straight ahead instead.
	/// </summary>
	private void atmot(string motname, float timing, float ats){
		zako_target = serchTag(gameObject,"ene_hon");
		if (zako_target == null) {
		} else if (Physics.Linecast (transform.position, zako_target.transform.position, out hit, layerMask)) {
			if(hit.collider.name.IndexOf("wall") == 0){
				zako_target = null;
			}
		}
		atk_end_timing = timing;
		iryoku = ats;
		atk_idou = true;
		mot_kaijyo ();
		anim.SetBool(motname, true);
	}
	
	/// <summary>
	/// Starts the chasing dash; at_idou_loop drives the movement and stop_m2 ends it after timing.
	/// </summary>
	private void atmot2(string motname, float timing, float ats){
		atk_end_timing = timing;
		iryoku = ats;
		at_idou_loop = true;
		Invoke ("stop_m2", atk_end_timing);
		anim.SetBool(motname, true);
	}
	
	/// <summary>
	/// Picks the attack for a combo step. No target or a wall in the way: a plain motname1 lunge. A
	/// target more than 6 units away while syogeki_kaisu is at least 1 gets the motname2 dash and
	/// resets the count; otherwise motname1 runs and the count rises for 3 s. If the line hits
	/// nothing, motname1 runs toward the target.
	/// </summary>
	private void kensaku(string motname1, string motname2, float timing, float ats, float timing2, float ats2){
		zako_target = serchTag(gameObject,"ene_hon");
		if (zako_target == null) {
			atmot0(motname1, timing, ats);
		} else if (Physics.Linecast (transform.position, zako_target.transform.position, out hit, layerMask)){
			if(hit.collider.name.IndexOf("wall") == 0){
				zako_target = null;
				atmot0(motname1, timing, ats);
			}else{
				dis_zako = Vector3.Distance(transform.position, zako_target.transform.position);
				if(dis_zako > 6 && syogeki_kaisu >= 1){
					syogeki_kaisu = 0;
					atmot2(motname2, timing2, ats2);
				}else{
					CancelInvoke("two_geki_ful");
					syogeki_kaisu = syogeki_kaisu + 1;
					Invoke("two_geki_ful", 3);
					atmot0(motname1, timing, ats);
				}
			}
		}else{
			atmot0(motname1, timing, ats);
		}
	}
	
	private void kougeki_naiyou(string motname1, string motname2, float timing, float ats, float timing2, float ats2){
	}
	
	private void two_geki_ful(){
		syogeki_kaisu = 0;
	}
	
	//次の行動
	private void ichigekime()
	{
		kaihi_off ();
		f_inpact = true;
		CancelInvoke("stop_m");
		kensaku("at01", "at06idou", 0.1f, 25f, 0.3f, 10f);
	}
	
	private void totu_meirei(){
		anim.SetBool("attotu", true);
		
		iryoku = 13f;
		totu_idou = true;
		Invoke ("totu_stop", 0.5f);
	}
	
	/// <summary>
	/// Each mot_end step either leaves the combo through fw_f or, with a tap buffered, cancels the
	/// pending stop and chains the next attack: mot_end1 → at02, mot_end2 → at03, mot_end3 → at04,
	/// mot_end4 → at05, mot_end6 → at07, mot_end7 → at08, mot_end8 → at09, mot_endend → at01.
	/// </summary>
	private void mot_end1(){
		if (!tapon) {
			fw_f = true;
		} else {
			tapon = false;
			CancelInvoke ("stop_m");
			kensaku("at02", "at06idou", 0.1f, 25f, 0.3f, 10f);
		}
	}
	
	private void mot_end2(){
		if (!tapon) {
			fw_f = true;
		} else {
			tapon = false;
			CancelInvoke ("stop_m");
			kensaku("at03", "at06idou", 0.1f, 25f, 0.3f, 10f);
		}
	}
	
	private void mot_end3(){
		if (!tapon) {
			fw_f = true;
		} else {
			tapon = false;
			CancelInvoke ("stop_m");
			atmot("at04", 0.1f, 25f);
			
			// at042 restarts the lunge 0.8 s later for a second 0.3 s step, keeping iryoku 25 from
			// atmot.
			Invoke("at042", 0.8f);
		}
	}
	
	private void mot_end4(){
		if (!tapon) {
			fw_f = true;
		} else {
			tapon = false;
			CancelInvoke ("stop_m");
			kensaku("at05", "at06idou", 0.2f, 25f, 0.3f, 10f);
		}
	}
	
	private void mot_end6(){
		if (!tapon) {
			fw_f = true;
		} else {
			tapon = false;
			CancelInvoke ("stop_m");
			atmot("at07", 0.2f, 20f);
		}
	}
	
	private void mot_end7(){
		if (!tapon) {
			fw_f = true;
		} else {
			tapon = false;
			CancelInvoke ("stop_m");
			atmot("at08", 0.6f, 10f);
		}
	}
	
	private void mot_end8(){
		if (!tapon) {
			fw_f = true;
		} else {
			tapon = false;
			CancelInvoke ("stop_m");
			atmot("at09", 0.2f, 25f);
		}
	}
	
	private void mot_endend(){
		if (!tapon) {
			fw_f = true;
		} else {
			tapon = false;
			ichigekime();
		}
	}
	
	private void mot_endtotu(){
		fw_f = true;
	}
	
	/// <summary>
	/// Clears every attack trigger and walk before a new one is set, and returns the object to
	/// layer 11.
	/// </summary>
	private void mot_kaijyo ()
	{
		col_true();
		anim.SetBool("at01", false);
		anim.SetBool("at02", false);
		anim.SetBool("at03", false);
		anim.SetBool("at04", false);
		anim.SetBool("at05", false);
		anim.SetBool("at06", false);
		anim.SetBool("at07", false);
		anim.SetBool("at08", false);
		anim.SetBool("at09", false);
		anim.SetBool("attotu", false);
		anim.SetBool("walk", false);
	}
	
	/// <summary>
	/// Turns off every attack hit collider; called in Idle and when hit.
	/// </summary>
	private void col_hit_cansel(){
		at01hit.SetActive (false);
		at02hit.SetActive (false);
		at03hit.SetActive (false);
		at04hit.SetActive (false);
		at05hit.SetActive (false);
		at06hit.SetActive (false);
		at07hit.SetActive (false);
		at_sp_hit.SetActive(false);
		attotuhit.SetActive (false);
	}
	
	private void vo1f(){
		vo2_i = Instantiate(vo2) as GameObject;
	}
	
	private void vo2f(){
		vo3_i = Instantiate(vo3) as GameObject;
	}
	
	private void vo3f(){
		vo4_i = Instantiate(vo4) as GameObject;
	}
	
	private void vo4f(){
		vo5_i = Instantiate(vo5) as GameObject;
	}
	
	private void vokaif(){
		vokai_i = Instantiate(vokai) as GameObject;
	}
	
	private void vodm1f(){
		vodm1_i = Instantiate(vodm1) as GameObject;
	}
	
	private void vodm2f(){
		vodm2_i = Instantiate(vodm2) as GameObject;
	}
	
	private void vodm3f(){
		vodm3_i = Instantiate(vodm3) as GameObject;
	}
	
	private void vmake1f(){
		vmake1_i = Instantiate(vmake1) as GameObject;
	}
	
	private void vhuri1f(){
		vhuri1_i = Instantiate(vhuri1) as GameObject;
	}
	
	private void vhuri2f(){
		vhuri2_i = Instantiate(vhuri2) as GameObject;
	}
	
	private void vhuri3f(){
		vhuri3_i = Instantiate(vhuri3) as GameObject;
	}
	
	private void vhuri4f(){
		vhuri4_i = Instantiate(vhuri4) as GameObject;
	}
	
	private void vhuri5f(){
		vhuri5_i = Instantiate(vhuri5) as GameObject;
	}
	
	private void vhuri6f(){
		vhuri6_i = Instantiate(vhuri6) as GameObject;
	}
	
	private void vhuri7f(){
		vhuri7_i = Instantiate(vhuri7) as GameObject;
	}
	
	private void vrazer_f(){
		vrazer_i = Instantiate(vrazer) as GameObject;
	}
	
	/// <summary>
	/// The run voice lives while a drag lasts: created once per press and destroyed on release.
	/// </summary>
	private void v_run_f(){
		v_run_i = Instantiate(v_run) as GameObject;
	}
	
	private void v_run_d(){
		Destroy(v_run_i);
	}
		
	/// <summary>
	/// Plays the damage voice only if sp_hit is set when this runs; sp_hit is cleared 1.5 s later.
	/// </summary>
	private void sp_dm_f(){
		if(sp_hit){
			v_r_dm1f();
			Invoke("sp_hit_k",1.5f);
		}
	}
	
	private void sp_hit_k(){
		sp_hit = false;
	}
	
	private void v_r_dm1f(){
		v_r_dm1_i = Instantiate(v_r_dm1) as GameObject;
	}
	
	/// <summary>
	/// v_ran 0–50 (51 of 100 values) picks kachi1, 51–99 picks kachi2.
	/// </summary>
	private void kachi_f(){
		if(v_ran <= 50){
			kachi1_i = Instantiate(kachi1) as GameObject;
		}else{
			kachi2_i = Instantiate(kachi2) as GameObject;
		}
	}

	private void atstop(){
		anim.SetBool("attotu_stop",true);
	}
	
	/// <summary>
	/// The skill's hit collider stays active for 0.2 s.
	/// </summary>
	private void razer_col_t(){
		razer_tyu = true;
		at_sp_hit.SetActive(true);
		Invoke ("razer_col_f", 0.2f);
	}
	
	private void razer_col_f(){
		razer_tyu = false;
		at_sp_hit.SetActive(false);
	}
	
	private void razer_st(){
		sp_ef.SetActive (true);
		razer.SetActive (true);
	}
	
	private void razer_end(){
		razer.SetActive (false);
		col_true();
		sp_ef.SetActive (false);
	}
	
	/// <summary>
	/// Cancels every pending step of the skill timeline and turns its effects off; used before the
	/// victory pose.
	/// </summary>
	private void razer_cansel(){
		CancelInvoke("razer_st");
		CancelInvoke("ochi_sp_kaijyo");
		CancelInvoke("ochi_sp_camend");
		CancelInvoke("sp_dm_f");
		CancelInvoke("razer_col_t");
		CancelInvoke ("ochi_sp_end");
		kaihou_ef.SetActive (false);
		razer_end();
	}

	//スキル
	public void ochi_sp ()
	{
		zako_target = null;
		tail_leg_eff_end();
		tail_eff_end();
		stop_m ();
		hutobi_s();
		hi_model.SetActive(true);
		low_model.SetActive (false);
		sp_dm = true;
		sp_on = true;
		cam_sp.SetActive (true);
		master_tap = true;
		anim.SetBool ("sp", true);
		vo1_i = Instantiate(vo1) as GameObject;
		Invoke ("ochi_sp_kaijyo", 0.2f);
		Invoke ("col_false", 0.2f);
		Invoke ("razer_st", 1.0f);
		Invoke ("ochi_sp_camend", 0.8f);
		Invoke ("sp_dm_f", 1.1f);
		Invoke ("razer_end", 2.2f);
		Invoke ("razer_col_t", 1.0f);
		Invoke ("ochi_sp_end", 3);
		if(tutorial && tuto_razer_f == 0){
			tuto_razer_f = 1;
		}
		
	}
	
	private void ochi_sp_end(){
		sp_dm = false;
		yari.SetActive (true);
		master_tap = false;
	}

	private void ochi_sp_camend(){
		vrazer_f();
		hi_model.SetActive(false);
		low_model.SetActive(true);
		kaihou_ef.SetActive (false);
		sp_on = false;
		cam_sp.SetActive (false);
	}
	
	/// <summary>
	/// Called every physics step while sp_tame2 is set; the first call also enters the charge pose.
	/// </summary>
	private void pow_tame(){
		this.ShakeCamera.CatchShake(Time.deltaTime);
		this.hitu_gage.gage_up();
		if(!sp_tame){
			sp_tame = true;
			tame_ef.SetActive(true);
			anim.SetBool("walk",false);
			anim.SetBool("tame",true);
		}
	}
	
	private void pow_tame_fix(){
		
		// tame_s makes the charge voice spawn once per charge; pow_tame_false resets it and
		// destroys the voice.
		if (tame_s == false) {
			tame_s = true;
			vtame_i = Instantiate(vtame) as GameObject;
		}
		
		sp_tame2 = true;
	}
	
	private void pow_tame_false(){
		
		tame_s = false;
		Destroy(vtame_i);
		
		
		sp_tame2 = false;
		tame_ef.SetActive(false);
	}
	
	private void ochi_sp_kaijyo(){
		kaihou_ef.SetActive (true);
	}

	/// <summary>
	/// Layer switch used by the input locks and the skill: 12 here, 11 in col_true.
	/// </summary>
	public void col_false()
	{
		gameObject.layer = 12;
	}

	public void col_true(){
		gameObject.layer = 11;
	}
	
	private void kaihi_on(){
	}
	
	private void kaihi_off(){
	}
	
	/// <summary>
	/// Opening sequence: countdown UI at 0.5 s, then at 2.3 s start_ensyutu unlocks input, starts
	/// the timer and turns off the start camera.
	/// </summary>
	public void start_all()
	{
		Invoke ("start_ui_on", 0.5f);
		
		Invoke("start_ensyutu", 2.3f);
	}
	
	private void start_ui_on(){
		//カウント画像
		start_ui = true;
	}
	
	public void start_ensyutu(){
		st_rock = true;
		
		hi_model.SetActive(false);
		low_model.SetActive(true);
		
		all_rock_false();
		timmer.timer_rock = true;
		
		cam_start.SetActive (false);
		
		start_ui = false;
	}
	
	public void start_camera_on(){
		cam_start.SetActive (true);
	}
	
	private void totu_eff_start(){
		eff_pos_keisan(totu_ef ,totu_ef_i ,totu_ef_pos);
	}
	
	private void tail_eff_start(){
		SimpleTrail.Activate();
	}
	
	private void tail_leg_eff_start(){
		Trail_leg_r.Activate();
		Trail_leg_l.Activate();
	}
	
	private void tail_eff_end(){
		SimpleTrail.Deactivate();
	}
	
		private void tail_leg_eff_end(){
		Trail_leg_r.Deactivate();
		Trail_leg_l.Deactivate();
	}
	
	/// <summary>
	/// Spawns a copy of hontai at efpos's world position without parenting, so it stays where it
	/// appeared.
	/// </summary>
	public void eff_pos_keisan(GameObject hontai, GameObject ireko, GameObject efpos){
		
		float orex = efpos.transform.position.x;
		float orey = efpos.transform.position.y;
		float orez = efpos.transform.position.z;
		
		ireko = Instantiate (hontai) as GameObject;
		ireko.transform.position = new Vector3 (orex, orey, orez);
	}
	
	public void hit_s_eff_start(){
		hit_eff_keisan (hit_s);
	}

	public void hit_m_eff_start(){
		hit_eff_keisan (hit_m);
	}
	
	public void hit_l_eff_start(){
		hit_eff_keisan (hit_l);
	}
	
	private void hit_eff_keisan(GameObject hit_obj){
		
		float orex =eff_pos.transform.position.x;
		float orey = eff_pos.transform.position.y;
		float orez = eff_pos.transform.position.z;
		
		eff_pos_i = Instantiate (hit_obj) as GameObject;
		eff_pos_i.transform.position = new Vector3 (orex, orey, orez);
	}
	
	/// <summary>
	/// Attack collider windows: each atNNmc turns a hit collider on and the matching atNNcend turns
	/// it off; col_hit_cansel turns them all off at once.
	/// </summary>
	private void at01mc(){
		at01hit.SetActive(true);
	}
	
	private void at02mc(){
		at02hit.SetActive(true);
	}
	
	private void at03mc(){
		at03hit.SetActive(true);
		vo3_i = Instantiate(vo3) as GameObject;
	}
	
	private void at01cend(){
		at01hit.SetActive(false);
	}
	
	private void at02cend(){
		at02hit.SetActive(false);
	}
	
	private void at03cend(){
		at03hit.SetActive(false);
	}
	
	private void at04mc(){
		at04hit.SetActive(true);
	}
	
	private void at04cend(){
		at04hit.SetActive(false);
	}
	
	private void at05mc(){
		at05hit.SetActive(true);
	}
	
	private void at05cend(){
		at05hit.SetActive(false);
	}
	
	private void at06mc(){
		at06hit.SetActive(true);
	}
	
	private void at06cend(){
		at06hit.SetActive(false);
	}
	
	private void at07mc(){
		at07hit.SetActive(true);
	}
	
	private void at07cend(){
		at07hit.SetActive(false);
	}
	
	private void atcamera(){
		idoufw = false;
	}
	
	private void dm_idou_end(){
		dm_start_f = false;
	}
	
	private void dmend(){
		dm_rock = false;
	}
	
	private void dmst(){
		dm_rock = true;
	}
	
	private void totu_at(){
		totu_eff_start ();
		attotuhit.SetActive (true);
	}
	
	private void totu_atend(){
		col_true();
		attotuhit.SetActive (false);
	}
	
	/// <summary>
	/// Clears hutobi_f, allowing drag movement again after a knock-down.
	/// </summary>
	private void hutobi_s(){
		hutobi_f = false;
	}
	
	/// <summary>
	/// Short forward step at speed 6 for 0.3 s.
	/// </summary>
	private void ochi_up(){
		iryoku = 6;
		front_idou = true;
		Invoke("stop_m", 0.3f);
	}
	
	void FlickOff(){
		isFlick = false;
	}
	
	/// <summary>
	/// Raises seizon for the get-up only while alive; after death the character stays down.
	/// </summary>
	private void okiagari(){
		if(shibou == 0){
			anim.SetBool("seizon",true);
		}
	}
	
	void ClickOn(){
		isClick = true;
		Invoke("ClickOff", 0.2f);
	}
	
	bool IsClick(){
		return isClick;
	}

	
	void ClickOff(){
		isClick = false;
	}
	
	private void totu_stop(){
		totu_idou = false;
	}
	
	/// <summary>
	/// desiredVelocity is never assigned in this class and stays zero, so this sets the velocity to
	/// zero and ends lunge and forward movement.
	/// </summary>
	private void stop_m(){
		atk_idou = false;
		front_idou = false;
		rb.velocity = desiredVelocity * 0.01f;
	}
	
	/// <summary>
	/// Ends the dash and switches to at06 even if the target was not reached.
	/// </summary>
	private void stop_m2(){
		at_idou_loop = false;
		front_idou = false;
		anim.SetBool("at06",true);
		anim.SetBool("at06idou",false);
		rb.velocity = desiredVelocity * 0.01f;
	}
	
	/// <summary>
	/// Velocity three times the offset to the target, so the chase slows as it closes in.
	/// </summary>
	private Vector3 sokudo(Vector3 targetz){
		return (targetz - transform.position) * 3;
	}
	
	private void cont_f(){
		cont_on = true;
	}
	
	/// <summary>
	/// Locks every input and moves the object to layer 12; used at the start and by every ending.
	/// </summary>
	public void all_rock()
	{
		master_tap = true;
		master_fric = true;
		master_move = true;
		col_false ();
	}
	
	public void all_rock_false()
	{
		master_tap = false;
		master_fric = false;
		master_move = false;
		col_true ();
	}

	/// <summary>
	/// Clear sequence: the timer stops, hits are ignored through game_end, and slo_teishi runs 0.3
	/// s later in scaled time, about 3 real seconds at timeScale 0.1.
	/// </summary>
	public void slo_cam_on(){
		timmer.timer_rock =false;
		game_end = true;
		GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Interpolate;
		
		cam_slo.SetActive (true);
		hi_model.SetActive(true);
		low_model.SetActive(false);
		
		all_rock ();
		timmer.cler_time = true;
		Invoke ("slo_teishi", 0.3f);
	}
	
	private void slo_teishi(){
		slo_cam_off();
		Time.timeScale = 1f;
		stop_m ();
		kime_end_on ();
	}
	
	public void slo_cam_off(){
		hi_model.SetActive(false);
		low_model.SetActive(true);
		cam_slo.SetActive (false);
	}
	
	/// <summary>
	/// Victory pose: cancels the skill, locks input, plays the victory sound and voice, moves to
	/// the origin and starts the kime camera, with cam_kime2 1.2 s later.
	/// </summary>
	public void kime_end_on(){
		razer_cansel();
		n_idou = false;
		all_rock ();
		this.ochi_sound_main.syouri_f();
		kachi_f();
		transform.position = new Vector3(0, 0, 0);
		yari.SetActive (true);
		comp_ui = true;
		hi_model.SetActive(true);
		low_model.SetActive(false);
		cam_kime.SetActive (true);
		
		anim.SetBool ("kime",true);
		Invoke ("kime_end_on2", 1.2f);
	}
	
	/// <summary>
	/// Defeat: lose sound, UI and camera, then time_up_seane leaves the stage 2 s later.
	/// </summary>
	public void shibou_com(){
		this.ochi_sound_main.make_f();
		all_rock ();
		fail_ui = true;
		cam_shibou.SetActive (true);
		
		Invoke ("time_up_seane",2f);
		
		vmake1f();
	}
	
	/// <summary>
	/// Time-over uses the same 2 s exit as defeat, with the make animation.
	/// </summary>
	public void timeover_com(){
		hi_model.SetActive(true);
		low_model.SetActive(false);
		time_ui = true;
		cam_time.SetActive(true);
		anim.SetBool ("make",true);
		stop_m ();
		all_rock ();
		Invoke ("time_up_seane",2f);
		
		vmake1f();
	}
	
	/// <summary>
	/// Requests the ad banner removed in Start, then fades into the ochi_ikusa_quest scene over 0.3
	/// s.
	/// </summary>
	private void time_up_seane(){
		//ここで広告を読み込む処理
		this.GoogleMobileAdsDemoScript.RequestBanner();
		FadeManager.Instance.LoadLevel("ochi_ikusa_quest", 0.3f);
	}
	
	private void make_false(){
		anim.SetBool ("make",false);
	}
	
	private void kime_end_off(){
		anim.SetBool ("kime",false);
	}
	
	public void kime_end_on2(){
		cam_kime2.SetActive (true);
	}
	
	private void kime_end_off2(){
		cam_kime2.SetActive (false);
	}
	
	private void attk_meirei_totu(float stop_f){
		rb.velocity = transform.forward * 20f;
	}
	
	private void at042(){
		atk_end_timing = 0.3f;
		atk_idou = true;
	}
	
	private void at06_jikan_f(){
		anim.SetBool("at06jikan",false);
	}
	
	/// <summary>
	/// Returns the closest object carrying the tag within 15 units of nowObj, or null when none is
	/// that close; saitan 0 stands for nothing found yet.
	/// </summary>
	private GameObject serchTag(GameObject nowObj, string tagName){
		float kyori = 0;
		float saitan = 0;
		GameObject mitsuketa = null;
		foreach (GameObject obj in GameObject.FindGameObjectsWithTag(tagName)){
			kyori = Vector3.Distance(obj.transform.position, nowObj.transform.position);
			if(saitan == 0 || saitan > kyori){
				if(kyori < 15){
					saitan = kyori;
					mitsuketa = obj;
				}else{
					mitsuketa = null;
				}
			}
		}
		return mitsuketa;
	}
}
