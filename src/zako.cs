/*
 * Drives one enemy that patrols or holds a home spot, notices a target, chases it with a
 * NavMeshAgent and then alternates sidesteps and attacks, while taking hits, dodging and dying.
 * Start picks a type number (zako_typ) from the object's name prefix and sets life and damage
 * values from the stage manager. Each frame, Update measures the distance to the target (the
 * player object, or the tank when bouei is set), runs the notice, lose-sight and break-off checks,
 * starts a pending attack and turns the hit flags that other code sets into damage or a dodge.
 * FixedUpdate turns state flags into rotations and Rigidbody velocities, and mot_saisei_meirei
 * reads the Animator state to clear triggers and locks. Most sequencing is a chain of Invoke calls
 * by method name, with ran_koudou, idou_s and idou_owari looping into each other until
 * ran_koudou_reset_set cancels the pending steps.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;
using Xft;

public class zako : MonoBehaviour
{
	/// <summary>
	/// Maximum life. Start overwrites it for most types and stages, then sets life from it.
	/// life_bar_keisan divides by it, so it must not be zero.
	/// </summary>
	public float life_master = 10f;
	/// <summary>
	/// Base damage chosen per type and stage in Start. Several types derive totu_kougeki or the
	/// whirlwind damage from it.
	/// </summary>
	public int kougeki = 5;
	/// <summary>
	/// Current stop and attack distance. Start rolls it between teishiA and teishiB, and the float
	/// Random.Range includes both ends. Later code resets it to old_ran_stop or raises it to
	/// old_ran_stop + 1 or + 3.
	/// </summary>
	private float ran_stop;
	/// <summary>
	/// Chance of a charge when the target backs away, on a 0–99 roll. hanare_bos charges when the
	/// roll is at most this value, so 30 gives 31 of 100 outcomes.
	/// </summary>
	public int enkyori_ran;
	/// <summary>
	/// When false for the boss-like types, Start hides the HP bar and ochi_hp_t shows it 3.6
	/// seconds later.
	/// </summary>
	public bool boss_zenmetu;
	/// <summary>
	/// At the end of Start, registers this object with camera_fade as the boss. camera_fade is only
	/// looked up in Start for some types, so this needs one of those types.
	/// </summary>
	public bool boss_bouei;
	/// <summary>
	/// Switches the chase, facing and distance target from the player object to the object named
	/// ikumou_tank.
	/// </summary>
	public bool bouei;
	/// <summary>
	/// When true, a hit from behind no longer forces damage or sets b_dir_f in damege_nagare.
	/// </summary>
	public bool critical;
	public GameObject tank;
	public bool junkai_walk;
	/// <summary>
	/// Set to 1 to start the look-around sequence in Update once ochi_kakunin is 0. It is 2 while
	/// the sequence runs, and kyo_t4 sets it back to 1 after 6 seconds, so the sequence repeats.
	/// </summary>
	public int junkai_sonoba;
	/// <summary>
	/// When true, noticing needs the target inside the view cone and an unblocked line
	/// (shikai_keisan). When false, entering range is enough.
	/// </summary>
	public bool shikai_f;
	/// <summary>
	/// With this set, hits that are not dodged go through damege_keisan_debu: life drops but the
	/// enemy neither flinches nor is knocked back, except during the laser.
	/// </summary>
	public bool super_armer;

	private camera_fade camera_fade;

	public int gud_on;

	/// <summary>
	/// Rage threshold for type 6, set to half of life_master. Crossing it once starts the swap to
	/// ie2.
	/// </summary>
	private float ieyasu_ikari_hp;

	public GameObject gud_buki;
	public GameObject ie2;		//徳川家康２
	public GameObject ie_irekae_eff;
	private GameObject ie_irekae_eff_i;

	public GameObject ikari_eff;
	public GameObject totu_eff;

	private float ran_kaihi;
	private float ran_kaihi_at;
	private bool atz_kaihi;
	private float ran_r_l_kaihi;
	/// <summary>
	/// Range for rolling ran_stop. Start and totu_kaihou roll between these two values.
	/// </summary>
	public float teishiA = 2f;
	public float teishiB = 5f;

	/// <summary>
	/// Stop distance rolled in Start. ran_stop is later reset to it or offset from it.
	/// </summary>
	private float old_ran_stop;

	public float atk_interA = 0.5f;
	public float atk_interB = 2f;

	private float ran_atk_inter;
	public int atk_kaisuA = 1;
	public int atk_kaisuB = 3;

	/// <summary>
	/// Number of attacks in a row before ran_koudou forces a move. atk_syuryou counts toward it.
	/// </summary>
	private int ran_atk_kaisu;

	private AnimatorStateInfo currentBaseState;
	public Animator anim;

	/// <summary>
	/// Recomputed in kaihi_at_keisan as 100 - m_kaihi_at_hind. Rolls below it give a plain dodge,
	/// and the rest give a dodge with an attack.
	/// </summary>
	private int m_kaihi_hind = 100;
	/// <summary>
	/// Recomputed in damege_nagare as 100 - kaihi_hind. Rolls below it take the hit, and the rest
	/// dodge.
	/// </summary>
	private int damege_hind = 99;
	/// <summary>
	/// Recomputed in ran_koudou as 100 - attack_hind. Rolls below it move instead of attack.
	/// </summary>
	private int idou_hind = 97;

	/// <summary>
	/// Percent of ran_koudou rolls that attack. With 99, idou_hind is 1, so only a roll of 0 forces
	/// a move. Update sets it to 0 for good once the player dies or time_ui is set, and from then
	/// on every roll moves.
	/// </summary>
	public int attack_hind = 99;
	/// <summary>
	/// With the default 100, m_kaihi_hind becomes 0, so every dodge is the attacking kind.
	/// </summary>
	public int m_kaihi_at_hind = 100;
	/// <summary>
	/// Example: kaihi_hind 20 gives damege_hind 80, so rolls 0–79 take damage and 80–99 dodge.
	/// </summary>
	public int kaihi_hind = 99;

	/// <summary>
	/// Slerp rate for turning toward the target in FixedUpdate. At 8 with a 0.02 step, each step
	/// covers 16% of the remaining angle.
	/// </summary>
	private float SPEED = 8.0f;
	private float revSPEED = 8.0f;

	private int ran_kougeki = 100;
	/// <summary>
	/// Half-angle in degrees. The view cone and the front or back test both compare Vector3.Angle
	/// against it, so 90 means the whole front half.
	/// </summary>
	private float s_angle = 90f;

	/// <summary>
	/// While true and not locked by attack flags, FixedUpdate turns the body toward the target each
	/// physics step.
	/// </summary>
	private bool zako_houkou;
	/// <summary>
	/// Turns the body to face directly away from the target by adding 180 to the yaw.
	/// </summary>
	private bool zako_houkou_rev;

	/// <summary>
	/// Lock set while damage, rage and landing animations play. It blocks noticing, chasing and
	/// attack entry. It is cleared in the fw_yari and runz states and by idou_s.
	/// </summary>
	private bool zako_houkou_rock;

	/// <summary>
	/// Target object. The first Update takes it from chara_hyouji.chara_m, so it is null until
	/// then.
	/// </summary>
	public GameObject ochi;
	public GameObject ochi_sp;
	/// <summary>
	/// Notice radius. Once the target is farther than this while engaged, the enemy loses sight.
	/// </summary>
	public float hani = 17f;

	public GameObject z_dm;
	public GameObject kirimomi;
	public GameObject kirimomi_tate;
	public GameObject b_die;
	public GameObject kirimomi_wtu;

	public GameObject ya;
	public GameObject ya_utu;
	public GameObject ya_pos;

	public Transform kaen_pos;

	public GameObject tatumaki;
	private GameObject tatumaki_i;

	public XWeaponTrail Trail_r;
	public XWeaponTrail Trail_l;

	public yumi yumi;

	public GameObject hit_s;
	public GameObject hit_m;
	public GameObject hit_l;

	public GameObject hammer_eff;
	private GameObject hammer_eff_i;

	public GameObject kaen_eff;
	public GameObject kaen_eff2;
	public GameObject gado_eff;

	private GameObject j_eff_i;
	public GameObject j_eff;
	public GameObject eff_pos;

	private GameObject eff_pos_i;

	/// <summary>
	/// Counts the hit effects in the chain started by hit_ren_eff_start.
	/// </summary>
	private int hit_ren;

	private ochi_follow ochi_follow;

	private bool enpou;

	/// <summary>
	/// Set once when life reaches zero. It stops a second death sequence and blocks chasing and
	/// turning.
	/// </summary>
	private bool shibou;

	/// <summary>
	/// Current life. Damage subtracts ochi_follow.ochi_kougeki from it, or all of it for a hit from
	/// behind.
	/// </summary>
	private float life;

	public float run_speed = 2f;

	public GameObject hp_obj;
	private hp_bar hp_bar;

	/// <summary>
	/// Hit flags that other code sets. Update consumes each one in the next frame and clears it
	/// whether the hit lands or a dodge is underway.
	/// </summary>
	public bool oat01hit;
	public bool oat02hit;
	public bool oat03hit;
	public bool oat04hit;
	public bool oat05hit;
	public bool oat06hit;

	/// <summary>
	/// Laser hit flag. Update passes it to shikai_keisan_sp, which checks for a wall in between.
	/// </summary>
	public bool oat_sp;

	public bool oattotuhit;

	/// <summary>
	/// Set by ran_koudou. The next Update starts the type-specific attack, or drops the flag while
	/// zako_houkou_rock is set.
	/// </summary>
	bool atz;
	/// <summary>
	/// While set, FixedUpdate stops turning toward the target.
	/// </summary>
	private bool atz_tyuu_kaiten;
	/// <summary>
	/// While set, FixedUpdate drives the body forward at 15.
	/// </summary>
	private bool atz_idou_f;
	/// <summary>
	/// Attack in progress. It blocks noticing, attack-range entry and charging.
	/// </summary>
	private bool atz_mot_f;

	public GameObject atz01hit;
	public GameObject atz01mhit;
	public GameObject atz01lhit;

	public GameObject debu_kaihi_col;

	private bool no_attack;

	/// <summary>
	/// Distance to the current target, recomputed at the start of each Update.
	/// </summary>
	public float dis_ochi;

	/// <summary>
	/// Duration range in seconds for one sidestep chosen by idou_s.
	/// </summary>
	public float idouENA = 1f;
	public float idouENB = 3f;

	/// <summary>
	/// Pause range in seconds after a move or attack before idou_owari calls ran_koudou again.
	/// </summary>
	public float fwENA = 0.3f;
	public float fwENB = 0.7f;

	public GameObject bikuri;
	public GameObject miushi;
	private GameObject bikuri_i;
	private GameObject bikuri_i2;
	private bool bikuri_f;

	private bool bikuri_f2;

	private Vector3 bikuri_pos;
	public float icon_takasa = 2f;

	/// <summary>
	/// Set while a move animation state plays. For types 1 and 9, moving faster than the threshold
	/// cancels the pending ran_koudou.
	/// </summary>
	private bool idoutyuu;

	/// <summary>
	/// Sidestep flags. FixedUpdate turns them into local-space velocities scaled by idou_speed.
	/// </summary>
	private bool right_idou;
	private bool left_idou;
	private bool buck_idou;
	private bool front_idou;

	/// <summary>
	/// Knockback flags: damege pushes backward and damege_b forward, both at 20, until dm_kaihou
	/// clears them.
	/// </summary>
	private bool damege;
	private bool damege_b;

	/// <summary>
	/// Plain dodge flags. FixedUpdate slides the body sideways at 13 until kaihi_kaihou clears them
	/// after 0.2 seconds.
	/// </summary>
	private bool kaihi_r;
	private bool kaihi_l;

	/// <summary>
	/// Home pose for a non-patrolling enemy. GotoNextPoint walks back to it, and kaiten_reset turns
	/// back to sonoba_rot.
	/// </summary>
	private Vector3 sonoba_pos;
	private Vector3 yumi_pos;
	private Quaternion sonoba_rot;

	private Quaternion sonoba_rot2;
	private GameObject p_pos;
	private Vector3 p_pos_pos;

	private int atk_kaisu;
	/// <summary>
	/// True while the enemy is in its attack loop near the target. Break-off and lose-sight paths
	/// clear it.
	/// </summary>
	private bool atk_area;
	/// <summary>
	/// Attacks since the last forced move. ran_koudou compares it with ran_atk_kaisu.
	/// </summary>
	private int atk_syuryou;

	/// <summary>
	/// Direction of the last sidestep: 1 right, 2 left, 3 back, 4 front, 0 none. idou_s uses it to
	/// bias the next choice.
	/// </summary>
	int idou_jyoutai;

	private int ran_idou;

	private Rigidbody rb;

	private bool kaiten_reset;

	private Vector3 zVel;

	private int at_hind_ran;

	private float ran_t;
	private int ran_sibou;

	private hitu_gage hitu_gage;
	private bool yumi_nige;
	private bool yumi_nige2;

	private Pausable Pausable;
	private chara_hyouji chara_hyouji;

	private bool cahara_f;

	public bool jump_end_f;
	public bool jump_end_rock;

	private bool no_run_atk;

	private bool shikai_sp;

	/// <summary>
	/// Type number from the name prefix in Start: 0 yari or unknown, 1 yumi, 2 debu, 3 teisatu, 4
	/// debboss, 5 tume, 6 ieyasu, 7 shinie, 8 tumboss, 9 kaen.
	/// </summary>
	private int zako_typ;

	public NavMeshAgent agent;

	private RaycastHit hit;

	public bool sp_dm;

	private bool hatuken;

	private bool kaihi_tyu;

	/// <summary>
	/// Set on a hit from behind, 140 degrees or more, and never cleared. From then on damege_keisan
	/// takes all remaining life, and des spawns b_die.
	/// </summary>
	private bool b_dir_f;

	private score_total score_t;
	private bool run_st_jyoutai;

	public bool sp_shibou;

	/// <summary>
	/// Replaced in Start by a mask of all layers except this object's own layer and UI.
	/// </summary>
	int layerMask = 1 << 10;
	int layerNo;
	/// <summary>
	/// While set, FixedUpdate turns toward old_angle1, the position of ushiro captured when the
	/// look-around began.
	/// </summary>
	bool rot180;
	public Transform ushiro;

	private Vector3 old_angle1;

	/// <summary>
	/// Sight state: 1 after noticing, 2 three seconds after losing sight, and 0 two seconds after
	/// stopping in state 2.
	/// </summary>
	private int ochi_kakunin;
	/// <summary>
	/// While set, FixedUpdate drives the body forward at totu_speed. It is the last velocity
	/// written in the step, so it overrides the others.
	/// </summary>
	private bool tutushin;

	private GameObject totu_col;
	private float totu_speed = 30f;

	private int damege_kaisu;
	/// <summary>
	/// 1 while engaged in the attack loop. The break-off checks in Update need it, and they reset
	/// it to 0.
	/// </summary>
	private int hatuken_kaisu;

	/// <summary>
	/// Sidestep speed from Start. at_b_start sets it to 13, and at_b_kaihou sets it to 1, not back
	/// to the Start value.
	/// </summary>
	private float idou_speed;
	private int idou_boss_inter;

	private bool sp_damege_after;

	public Transform tuuro;
	private int bangou;

	/// <summary>
	/// Patrol waypoints taken from the children of tuuro in hierarchy order.
	/// </summary>
	List<Transform> myList = new List<Transform>();
	/// <summary>
	/// Index of the next waypoint. It wraps with the list count.
	/// </summary>
	private int destPoint;
	/// <summary>
	/// Set on reaching a destination so the arrival branch in Update runs once. GotoNextPoint
	/// clears it.
	/// </summary>
	private bool kyoro;
	private bool re_path;


	private bool damege_houkou;
	private bool ikari_f;

	/// <summary>
	/// Becomes true once ochi_follow.st_rock is seen. Patrol and noticing wait for it.
	/// </summary>
	private bool start_rock;
	/// <summary>
	/// Makes hanare_bos2 roll ran_kougeki only on its first call. Later calls read whatever value
	/// ran_kougeki then holds.
	/// </summary>
	private bool enkyori_f;

	private bool go_to_n_ones;

	/// <summary>
	/// 0 while patrolling or idle, 1 while engaged after shikai_naiyou1.
	/// </summary>
	private int jyunkai_tyuu;

	/// <summary>
	/// Tells whether the lost-sight icon and timers are live, so a new loss cancels them first.
	/// </summary>
	private bool miushinau_f;

	private bool hatu_f;

	private bool k_front_on;

	public GameObject vkou1;
	private GameObject vkou1_i;
	public GameObject vkou2;
	private GameObject vkou2_i;

	public GameObject vkou3;
	private GameObject vkou3_i;

	public GameObject vkou4;
	private GameObject vkou4_i;

	public GameObject vstart;
	private GameObject vstart_i;
	public GameObject vdame1;
	private GameObject vdame1_i;
	public GameObject vdame2;
	private GameObject vdame2_i;
	public GameObject vdame3;
	private GameObject vdame3_i;
	public GameObject vhuri1;
	private GameObject vhuri1_i;
	public GameObject vhuri2;
	private GameObject vhuri2_i;
	public GameObject kou_se1;
	private GameObject kou_se1_i;
	public GameObject kou_se2;
	private GameObject kou_se2_i;
	public GameObject kou_se3;
	private GameObject kou_se3_i;
	public GameObject ie_henshin;
	private GameObject ie_henshin_i;
	private int ran_dame;
	/// <summary>
	/// Set on entering attack range so the next chase step in FixedUpdate clears sidestep flags
	/// once.
	/// </summary>
	private bool idou_f_meirei;
	private bool run_koudou_tyuu;

	public ochi_stage_m ochi_stage_m;

	/// <summary>
	/// Attack components whose damage Start sets per type and stage.
	/// </summary>
	private zako_kougeki tatumaki_kougeki;
	private zako_kougeki tuti_kougeki1;
	private zako_kougeki tuti_kougeki2;
	private zako_kougeki tuti_kougeki3;
	private zako_kougeki tuti_kougeki4;
	public int totu_kougeki;
	private zako_kougeki ya_kougeki;

	private ochi_p_hit_ie gad_kougeki;

	private ochi_p_hit kaen_hit1;
	private ochi_p_hit kaen_hit2;

	void Start()
	{
		//当たり判定レイヤーから自身と「UI」を除外する
		layerNo = LayerMask.NameToLayer ("UI");
		// -1 has every bit set, so subtracting the two bits clears them. Example: own layer 9 and
		// UI layer 5 give 512 | 32 = 544, and -1 - 544 keeps every other layer.
		layerMask = -1 - (1 << this.gameObject.layer | 1 << layerNo);

		anim = GetComponent<Animator>();

		// These lookups by name need the objects cam_top, stage_m, hitu_gage and score to exist
		// when Start runs.
		this.chara_hyouji = GameObject.Find ("cam_top").GetComponent<chara_hyouji> ();

		ran_stop = Random.Range(teishiA,teishiB);
		old_ran_stop = ran_stop;

		rb = GetComponent<Rigidbody>();

		this.ochi_stage_m = GameObject.Find ("stage_m").GetComponent<ochi_stage_m> ();

		this.Pausable = GetComponent<Pausable>();

		this.hitu_gage = GameObject.Find ("hitu_gage").GetComponent<hitu_gage> ();

		agent = GetComponent<NavMeshAgent>();

		// The integer Random.Range excludes its upper bound, so the defaults 1 and 3 give 1 or 2
		// attacks before a forced move.
		ran_atk_kaisu = Random.Range(atk_kaisuA,atk_kaisuB);

		score_t = GameObject.Find ("score").GetComponent<score_total> ();

		idou_speed = 1f;

		// A patrolling enemy follows the children of tuuro. Any other enemy records its spawn pose
		// as the place to return to.
		if (junkai_walk) {
			foreach (Transform child in tuuro) {
				myList.Add(child);
			}
		} else {
			sonoba_pos = this.transform.position;
			sonoba_rot = this.transform.rotation;
		}

		// IndexOf equal to 0 means the name starts with the prefix. The first matching branch sets
		// the type, and stages or levels not listed keep the Inspector values.
		if (this.transform.name.IndexOf ("zako_yari") == 0) {
			SPEED = 8.0f;
			zako_typ = 0;

			// Level codes 65 and 75 are separate values compared for equality, not ranges between
			// 6 and 7.
			if (ochi_stage_m.zako_lv == 1) {
				life_master = 30f;
				kougeki = 5;

			} else if (ochi_stage_m.zako_lv == 2) {
				life_master = 90f;
				kougeki = 15;

			} else if (ochi_stage_m.zako_lv == 3) {
				life_master = 150f;
				kougeki = 25;

			} else if (ochi_stage_m.zako_lv == 4) {
				life_master = 240f;
				kougeki = 40;

			} else if (ochi_stage_m.zako_lv == 5) {
				life_master = 360f;
				kougeki = 60;

			} else if (ochi_stage_m.zako_lv == 6) {
				life_master = 570f;
				kougeki = 95;

			} else if (ochi_stage_m.zako_lv == 65) {
				life_master = 900f;
				kougeki = 150;

			} else if (ochi_stage_m.zako_lv == 7) {
				life_master = 1440f;
				kougeki = 240;

			} else if (ochi_stage_m.zako_lv == 75) {
				life_master = 2280f;
				kougeki = 380;

			}

		} else if (this.transform.name.IndexOf ("zako_yumi") == 0) {
			SPEED = 20f;
			zako_typ = 1;
			// Damage is written to the component under ya, and ya_start instantiates copies of ya
			// that carry it. Example: level 3 gives life 100 and arrow damage 15. At level 1 the
			// arrow keeps its own value.
			ya_kougeki = ya.transform.FindChild ("ya").GetComponent<zako_kougeki> ();

			life_master = 20f;
			kougeki = 3;

			if (ochi_stage_m.zako_lv == 2) {
				life_master = life_master * 3;
				ya_kougeki.kougeki = kougeki * 3;

			} else if (ochi_stage_m.zako_lv == 3) {
				life_master = life_master * 5;
				ya_kougeki.kougeki = kougeki * 5;

			} else if (ochi_stage_m.zako_lv == 4) {
				life_master = life_master * 8;
				ya_kougeki.kougeki = kougeki * 8;

			} else if (ochi_stage_m.zako_lv == 5) {
				life_master = life_master * 12;
				ya_kougeki.kougeki = kougeki * 12;

			} else if (ochi_stage_m.zako_lv == 6) {
				life_master = life_master * 19;
				ya_kougeki.kougeki = kougeki * 19;

			} else if (ochi_stage_m.zako_lv == 65) {
				life_master = life_master * 30;
				ya_kougeki.kougeki = kougeki * 30;

			} else if (ochi_stage_m.zako_lv == 7) {
				life_master = life_master * 48;
				ya_kougeki.kougeki = kougeki * 48;

			} else if (ochi_stage_m.zako_lv == 75) {
				life_master = life_master * 76;
				ya_kougeki.kougeki = kougeki * 76;
			}

		} else if (this.transform.name.IndexOf ("zako_debu") == 0) {
			// The HP bar stays hidden for 3.6 seconds unless boss_zenmetu is set, and then
			// ochi_hp_t shows it.
			if (!boss_zenmetu) {
				hp_obj.SetActive (false);
				Invoke ("ochi_hp_t", 3.6f);
			} else {
				hp_obj.SetActive (true);
			}
			SPEED = 8.0f;
			zako_typ = 2;
			idou_speed = 4f;

			tatumaki_kougeki = tatumaki.transform.FindChild ("tatu_col").GetComponent<zako_kougeki> ();

			tuti_kougeki1 = j_eff.transform.FindChild ("jimen_d_hit1").GetComponent<zako_kougeki> ();
			tuti_kougeki2 = j_eff.transform.FindChild ("jimen_d_hit2").GetComponent<zako_kougeki> ();
			tuti_kougeki3 = j_eff.transform.FindChild ("jimen_d_hit3").GetComponent<zako_kougeki> ();
			tuti_kougeki4 = j_eff.transform.FindChild ("jimen_d_hit4").GetComponent<zako_kougeki> ();

			this.camera_fade = GameObject.Find ("Main Camera").GetComponent<camera_fade>();

			if (ochi_stage_m.stage_m == 25) {
				life_master = 900f;
				kougeki = 20;
				tatumaki_kougeki.kougeki = 20;
				tuti_kougeki1.kougeki = 20;
				tuti_kougeki2.kougeki = 20;
				tuti_kougeki3.kougeki = 20;
				tuti_kougeki4.kougeki = 20;
			} else if (ochi_stage_m.stage_m == 52) {
				life_master = 1500f;
				kougeki = 70;
				tatumaki_kougeki.kougeki = 50;
				tuti_kougeki1.kougeki = 50;
				tuti_kougeki2.kougeki = 50;
				tuti_kougeki3.kougeki = 50;
				tuti_kougeki4.kougeki = 50;
			} else if (ochi_stage_m.stage_m == 54) {
				life_master = 1500f;
				kougeki = 70;
				tatumaki_kougeki.kougeki = 50;
				tuti_kougeki1.kougeki = 50;
				tuti_kougeki2.kougeki = 50;
				tuti_kougeki3.kougeki = 50;
				tuti_kougeki4.kougeki = 50;
			} else if (ochi_stage_m.stage_m == 57) {
				life_master = 3000f;
				kougeki = 60;
				tatumaki_kougeki.kougeki = 60;
				tuti_kougeki1.kougeki = 60;
				tuti_kougeki2.kougeki = 60;
				tuti_kougeki3.kougeki = 60;
				tuti_kougeki4.kougeki = 60;
			} else if (ochi_stage_m.stage_m == 62) {
				life_master = 2000f;
				kougeki = 190;
				tatumaki_kougeki.kougeki = 150;
				tuti_kougeki1.kougeki = 150;
				tuti_kougeki2.kougeki = 150;
				tuti_kougeki3.kougeki = 150;
				tuti_kougeki4.kougeki = 150;
			} else if (ochi_stage_m.stage_m == 77) {
				life_master = 9000f;
				kougeki = 300;
				tatumaki_kougeki.kougeki = 200;
				tuti_kougeki1.kougeki = 100;
				tuti_kougeki2.kougeki = 100;
				tuti_kougeki3.kougeki = 100;
				tuti_kougeki4.kougeki = 100;
			} else if (ochi_stage_m.stage_m == 78) {
				life_master = 9000f;
				kougeki = 300;
				tatumaki_kougeki.kougeki = 200;
				tuti_kougeki1.kougeki = 100;
				tuti_kougeki2.kougeki = 100;
				tuti_kougeki3.kougeki = 100;
				tuti_kougeki4.kougeki = 100;
			}

		} else if (this.transform.name.IndexOf ("zako_teisatu") == 0) {
			SPEED = 8.0f;
			zako_typ = 3;

			life_master = 200f;
			kougeki = 100;

			if (ochi_stage_m.stage_m == 32) {
				life_master = 320f;
				kougeki = 75;
			} else if (ochi_stage_m.stage_m == 42) {
				life_master = 500f;
				kougeki = 120;
			} else if (ochi_stage_m.stage_m == 46) {
				life_master = 500f;
				kougeki = 120;
			} else if (ochi_stage_m.stage_m == 55) {
				life_master = 800f;
				kougeki = 285;
			} else if (ochi_stage_m.stage_m == 61) {
				life_master = 1280f;
				kougeki = 450;
			} else if (ochi_stage_m.stage_m == 73) {
				life_master = 2000f;
				kougeki = 720;
			}
		} else if (this.transform.name.IndexOf ("zako_debboss") == 0) {
			if (!boss_zenmetu) {
				hp_obj.SetActive (false);
				Invoke ("ochi_hp_t", 3.6f);
			} else {
				hp_obj.SetActive (true);
			}
			SPEED = 8.0f;
			zako_typ = 4;
			idou_speed = 4f;

			this.camera_fade = GameObject.Find ("Main Camera").GetComponent<camera_fade>();
			tatumaki_kougeki = tatumaki.transform.FindChild ("tatu_col").GetComponent<zako_kougeki> ();

			tuti_kougeki1 = j_eff.transform.FindChild ("jimen_d_hit1").GetComponent<zako_kougeki> ();
			tuti_kougeki2 = j_eff.transform.FindChild ("jimen_d_hit2").GetComponent<zako_kougeki> ();
			tuti_kougeki3 = j_eff.transform.FindChild ("jimen_d_hit3").GetComponent<zako_kougeki> ();
			tuti_kougeki4 = j_eff.transform.FindChild ("jimen_d_hit4").GetComponent<zako_kougeki> ();

			if (ochi_stage_m.stage_m == 58) {
				life_master = 4500f;
				kougeki = 50;
				tatumaki_kougeki.kougeki = 60;
				tuti_kougeki1.kougeki = 30;
				tuti_kougeki2.kougeki = 30;
				tuti_kougeki3.kougeki = 30;
				tuti_kougeki4.kougeki = 30;
			} else if (ochi_stage_m.stage_m == 64) {
				life_master = 2800f;
				kougeki = 150;
				tatumaki_kougeki.kougeki = 150;
				tuti_kougeki1.kougeki = 100;
				tuti_kougeki2.kougeki = 100;
				tuti_kougeki3.kougeki = 100;
				tuti_kougeki4.kougeki = 100;
			} else if (ochi_stage_m.stage_m == 65) {
				life_master = 3000f;
				kougeki = 150;
				tatumaki_kougeki.kougeki = 150;
				tuti_kougeki1.kougeki = 100;
				tuti_kougeki2.kougeki = 100;
				tuti_kougeki3.kougeki = 100;
				tuti_kougeki4.kougeki = 100;
			} else if (ochi_stage_m.stage_m == 66) {
				life_master = 3500f;
				kougeki = 200;
				tatumaki_kougeki.kougeki = 250;
				tuti_kougeki1.kougeki = 100;
				tuti_kougeki2.kougeki = 100;
				tuti_kougeki3.kougeki = 100;
				tuti_kougeki4.kougeki = 100;
			} else if (ochi_stage_m.stage_m == 67) {
				life_master = 6000f;
				kougeki = 170;
				tatumaki_kougeki.kougeki = 170;
				tuti_kougeki1.kougeki = 100;
				tuti_kougeki2.kougeki = 100;
				tuti_kougeki3.kougeki = 100;
				tuti_kougeki4.kougeki = 100;
			} else if (ochi_stage_m.stage_m == 71) {
				life_master = 4000f;
				kougeki = 250;
				tatumaki_kougeki.kougeki = 250;
				tuti_kougeki1.kougeki = 100;
				tuti_kougeki2.kougeki = 100;
				tuti_kougeki3.kougeki = 100;
				tuti_kougeki4.kougeki = 100;
			} else if (ochi_stage_m.stage_m == 72) {
				life_master = 3000f;
				kougeki = 250;
				tatumaki_kougeki.kougeki = 250;
				tuti_kougeki1.kougeki = 100;
				tuti_kougeki2.kougeki = 100;
				tuti_kougeki3.kougeki = 100;
				tuti_kougeki4.kougeki = 100;
			} else if (ochi_stage_m.stage_m == 74) {
				life_master = 3000f;
				kougeki = 480;
				tatumaki_kougeki.kougeki = 400;
				tuti_kougeki1.kougeki = 100;
				tuti_kougeki2.kougeki = 100;
				tuti_kougeki3.kougeki = 100;
				tuti_kougeki4.kougeki = 100;
			} else if (ochi_stage_m.stage_m == 77) {
				life_master = 13000f;
				kougeki = 350;
				tatumaki_kougeki.kougeki = 250;
				tuti_kougeki1.kougeki = 150;
				tuti_kougeki2.kougeki = 150;
				tuti_kougeki3.kougeki = 150;
				tuti_kougeki4.kougeki = 150;
			} else if (ochi_stage_m.stage_m == 78) {
				life_master = 12000f;
				kougeki = 350;
				tatumaki_kougeki.kougeki = 250;
				tuti_kougeki1.kougeki = 150;
				tuti_kougeki2.kougeki = 150;
				tuti_kougeki3.kougeki = 150;
				tuti_kougeki4.kougeki = 150;
			}

		} else if (this.transform.name.IndexOf ("zako_tume") == 0) {
			if (!boss_zenmetu) {
				hp_obj.SetActive (false);
				Invoke ("ochi_hp_t", 3.6f);
			} else {
				hp_obj.SetActive (true);
			}
			idou_speed = 7f;

			SPEED = 8.0f;
			totu_col = transform.FindChild ("at_zako_totu").gameObject;
			zako_typ = 5;

			this.camera_fade = GameObject.Find ("Main Camera").GetComponent<camera_fade>();

			if (ochi_stage_m.stage_m == 14) {
				life_master = 320f;
				kougeki = 2;
				totu_kougeki = kougeki * 2;

			} else if (ochi_stage_m.stage_m == 44) {
				life_master = 1200f;
				kougeki = 20;
				totu_kougeki = kougeki * 5;

			} else if (ochi_stage_m.stage_m == 51) {
				life_master = 1200f;
				kougeki = 15;
				totu_kougeki = kougeki * 5;

			} else if (ochi_stage_m.stage_m == 52) {
				life_master = 1200f;
				kougeki = 15;
				totu_kougeki = kougeki * 5;

			} else if (ochi_stage_m.stage_m == 53) {
				life_master = 1700f;
				kougeki = 20;
				totu_kougeki = kougeki * 5;

			} else if (ochi_stage_m.stage_m == 54) {
				life_master = 1200f;
				kougeki = 20;
				totu_kougeki = kougeki * 5;

			} else if (ochi_stage_m.stage_m == 56) {
				life_master = 1200f;
				kougeki = 15;
				totu_kougeki = kougeki * 1;

			} else if (ochi_stage_m.stage_m == 57) {
				life_master = 2500f;
				kougeki = 15;
				totu_kougeki = kougeki * 2;

			} else if (ochi_stage_m.stage_m == 62) {
				life_master = 1800f;
				kougeki = 40;
				totu_kougeki = kougeki * 5;

			} else if (ochi_stage_m.stage_m == 77) {
				life_master = 8000f;
				kougeki = 100;
				totu_kougeki = kougeki * 5;

			} else if (ochi_stage_m.stage_m == 78) {
				life_master = 8000f;
				kougeki = 100;
				totu_kougeki = kougeki * 5;
			}

		} else if (this.transform.name.IndexOf ("zako_ieyasu") == 0) {
			if (!boss_zenmetu) {
				hp_obj.SetActive (false);
				Invoke ("ochi_hp_t", 3.6f);
			} else {
				hp_obj.SetActive (true);
			}
			SPEED = 3.0f;
			idou_speed = 5f;
			totu_speed = 60f;
			zako_typ = 6;
			totu_col = transform.FindChild ("at_zako_totu").gameObject;

			this.camera_fade = GameObject.Find ("Main Camera").GetComponent<camera_fade>();

			life_master = 80000f;
			// With life_master 80000, the rage swap starts at 40000 life.
			ieyasu_ikari_hp = life_master * 0.5f;
			kougeki = 500;
			totu_kougeki = kougeki * 2;
			gad_kougeki = gado_eff.transform.FindChild ("gad_col").GetComponent<ochi_p_hit_ie> ();
			gad_kougeki.kougeki = 40;

		} else if (this.transform.name.IndexOf ("zako_shinie") == 0) {

			SPEED = 3.0f;
			totu_speed = 60f;
			zako_typ = 7;
			idou_speed = 7f;
			totu_col = transform.FindChild ("at_zako_totu").gameObject;

			// Type 7 starts already engaged and locked into the rage-return animation.
			// shikai_naiyou1 marks it as having noticed the target, without an icon.
			anim.SetBool ("ikari_modori", true);
			CancelInvoke ("ran_koudou");
			navi_stop ();
			kougeki_idou_cansel ();
			kougeki_tyuu_st ();
			false_idou ();
			atz_rot_start ();

			shikai_naiyou1 ();

			this.camera_fade = GameObject.Find ("Main Camera").GetComponent<camera_fade>();
			life = life_master * 0.5f;
			// life_master is replaced after the line above has read it. The end of Start then resets
			// life to the new life_master.
			life_master = 40000f;
			kougeki = 500;
			totu_kougeki = kougeki * 2;

			tuti_kougeki1 = j_eff.transform.FindChild ("jimen_d_hit1").GetComponent<zako_kougeki> ();
			tuti_kougeki2 = j_eff.transform.FindChild ("jimen_d_hit2").GetComponent<zako_kougeki> ();
			tuti_kougeki3 = j_eff.transform.FindChild ("jimen_d_hit3").GetComponent<zako_kougeki> ();
			tuti_kougeki4 = j_eff.transform.FindChild ("jimen_d_hit4").GetComponent<zako_kougeki> ();

			tuti_kougeki1.kougeki = 300;
			tuti_kougeki2.kougeki = 300;
			tuti_kougeki3.kougeki = 300;
			tuti_kougeki4.kougeki = 300;

			kaen_hit1 = kaen_eff.GetComponent<ochi_p_hit> ();
			kaen_hit2 = kaen_eff2.GetComponent<ochi_p_hit> ();
			kaen_hit1.kougeki = 50;
			kaen_hit2.kougeki = 50;

		} else if (this.transform.name.IndexOf ("zako_tumboss") == 0) {
			if (!boss_zenmetu) {
				hp_obj.SetActive (false);
				Invoke ("ochi_hp_t", 3.6f);
			} else {
				hp_obj.SetActive (true);
			}
			idou_speed = 7f;

			SPEED = 8.0f;
			totu_col = transform.FindChild ("at_zako_totu").gameObject;
			zako_typ = 8;

			this.camera_fade = GameObject.Find ("Main Camera").GetComponent<camera_fade>();

			tatumaki_kougeki = tatumaki.transform.FindChild ("tatu_col").GetComponent<zako_kougeki> ();

			if (ochi_stage_m.stage_m == 47) {
				life_master = 3000f;
				kougeki = 12;
				tatumaki_kougeki.kougeki = kougeki * 4;
				totu_kougeki = kougeki * 2;

			} else if (ochi_stage_m.stage_m == 63) {
				life_master = 2000f;
				kougeki = 20;
				tatumaki_kougeki.kougeki = kougeki;
				totu_kougeki = kougeki * 2;

			} else if (ochi_stage_m.stage_m == 64) {
				life_master = 2700f;
				kougeki = 40;
				tatumaki_kougeki.kougeki = kougeki * 2;
				totu_kougeki = kougeki * 2;

			} else if (ochi_stage_m.stage_m == 65) {
				life_master = 3000f;
				kougeki = 40;
				tatumaki_kougeki.kougeki = kougeki * 2;
				totu_kougeki = kougeki * 2;

			} else if (ochi_stage_m.stage_m == 66) {
				life_master = 3500f;
				kougeki = 40;
				tatumaki_kougeki.kougeki = kougeki * 2;
				totu_kougeki = kougeki * 2;

			} else if (ochi_stage_m.stage_m == 67) {
				life_master = 4500f;
				kougeki = 30;
				tatumaki_kougeki.kougeki = kougeki * 2;
				totu_kougeki = kougeki * 2;

			} else if (ochi_stage_m.stage_m == 71) {
				life_master = 4000f;
				kougeki = 50;
				tatumaki_kougeki.kougeki = kougeki * 2;
				totu_kougeki = kougeki * 2;

			} else if (ochi_stage_m.stage_m == 72) {
				life_master = 2500f;
				kougeki = 50;
				tatumaki_kougeki.kougeki = kougeki * 2;
				totu_kougeki = kougeki * 2;

			} else if (ochi_stage_m.stage_m == 74) {
				life_master = 2500f;
				kougeki = 50;
				tatumaki_kougeki.kougeki = kougeki * 2;
				totu_kougeki = kougeki * 2;

			} else if (ochi_stage_m.stage_m == 77) {
				life_master = 9000f;
				kougeki = 110;
				tatumaki_kougeki.kougeki = kougeki * 2;
				totu_kougeki = kougeki * 2;

			} else if (ochi_stage_m.stage_m == 78) {
				life_master = 9000f;
				kougeki = 110;
				tatumaki_kougeki.kougeki = kougeki * 2;
				totu_kougeki = kougeki * 2;
			}
		} else if (this.transform.name.IndexOf ("zako_kaen") == 0) {
			if (!boss_zenmetu) {
				hp_obj.SetActive (false);
				Invoke ("ochi_hp_t", 3.6f);
			} else {
				hp_obj.SetActive (true);
			}
			SPEED = 8.0f;
			zako_typ = 9;
			idou_speed = 4f;

			this.camera_fade = GameObject.Find ("Main Camera").GetComponent<camera_fade>();

			kaen_hit1 = kaen_eff.GetComponent<ochi_p_hit> ();
			kaen_hit2 = kaen_eff2.GetComponent<ochi_p_hit> ();

			if (ochi_stage_m.stage_m == 36) {
				life_master = 1400f;
				kougeki = 30;
				kaen_hit1.kougeki = 3;
				kaen_hit2.kougeki = 3;
			} else if (ochi_stage_m.stage_m == 68) {
				life_master = 8000f;
				kougeki = 250;
				kaen_hit1.kougeki = 30;
				kaen_hit2.kougeki = 30;
			} else if (ochi_stage_m.stage_m == 72) {
				life_master = 3000f;
				kougeki = 70;
				kaen_hit1.kougeki = 12;
				kaen_hit2.kougeki = 12;
			} else if (ochi_stage_m.stage_m == 74) {
				life_master = 2500f;
				kougeki = 70;
				kaen_hit1.kougeki = 15;
				kaen_hit2.kougeki = 15;
			} else if (ochi_stage_m.stage_m == 75) {
				life_master = 5000f;
				kougeki = 50;
				kaen_hit1.kougeki = 10;
				kaen_hit2.kougeki = 10;
			} else if (ochi_stage_m.stage_m == 76) {
				life_master = 16000f;
				kougeki = 400;
				kaen_hit1.kougeki = 50;
				kaen_hit2.kougeki = 50;
			} else if (ochi_stage_m.stage_m == 78) {
				life_master = 9000f;
				kougeki = 300;
				kaen_hit1.kougeki = 30;
				kaen_hit2.kougeki = 30;
			}

		} else {
			SPEED = 8.0f;
			idou_speed = 3f;
			zako_typ = 0;
		}

		// Every type starts at full life, and the HP bar is drawn once here.
		life = life_master;
		this.hp_bar = hp_obj.GetComponent<hp_bar>();
		life_bar_keisan ();
		// A spawn that lands first is held by jump_end_rock. The lock blocks patrol and noticing
		// until kougeki_idou_cansel or j_rock clears it.
		if (jump_end_f) {
			jump_end_f = false;
			jump_end_rock = true;
			anim.SetBool ("jump_end", true);
		}

		if (bouei) {
			tank = GameObject.Find ("ikumou_tank");
		}

		// Hands this enemy to the camera as the boss for the stage.
		if (boss_bouei) {
			camera_fade.boss_obj = this.gameObject;
			camera_fade.boss_stage = true;
		}

	}

	/// <summary>
	/// Sends the agent to the next waypoint at walking speed with no stopping distance, then
	/// advances the index. With three waypoints the order is 0, 1, 2, 0. An empty list returns
	/// after only resetting the flags.
	/// </summary>
	void GotoNextPoint() {
		kyoro = false;
		agent.speed = 2f;
		agent.stoppingDistance = 0;
		bikuri_f = false;

		jyunkai_tyuu = 0;

		if (junkai_walk) {
			if (myList.Count == 0)
				return;
			agent.destination = myList[destPoint].position;

			destPoint = (destPoint + 1) % myList.Count;
		}else{
			// A non-patrolling enemy walks back to the pose saved in Start.
			jyunkai_tyuu = 0;
			agent.destination = sonoba_pos;
		}
	}

	private void dest_mituke(){
		bikuri_f = false;
	}

	private void dest_miushi(){
		bikuri_f = false;
		miushinau_f = true;
	}

	/// <summary>
	/// Runs 2 seconds after losing sight and resumes the patrol or return walk.
	/// </summary>
	private void miushi_n(){
		GotoNextPoint ();
	}

	/// <summary>
	/// Draws the HP bar as life divided by life_master. Example: 450 of 900 gives an x scale of
	/// 0.5, with y and z kept at 1.
	/// </summary>
	void life_bar_keisan (){
		this.hp_bar.life_keisan = (1f / life_master) * life;
		Vector3 newScale = transform.localScale;
		newScale.x = this.hp_bar.life_keisan;
		newScale.y = 1;
		newScale.z = 1;
		this.hp_bar.bar.transform.localScale = newScale;
	}

	void kaiten_reset_off (){
		kaiten_reset = false;
	}

	void yuminige_f (){
		yumi_nige = false;
	}

	private void shikai_keisan (){
		// An angle of at most s_angle from forward counts as in view. The linecast's first hit
		// must be the target itself, named with the prefix ochi, unless the target was already
		// noticed. If the line hits nothing, nothing happens.
		if (Vector3.Angle (ochi.transform.position - transform.position, transform.forward) <= s_angle) {
			if (Physics.Linecast (transform.position, ochi.transform.position, out hit, layerMask)) { // <! 遮断物の識別
				if (hit.collider.name.IndexOf ("ochi") == 0 || hatuken) {
					shikai_naiyou1 ();
				}
			}
		}
	}

	private void shikai_keisan_sp (GameObject target_ochi){
		// Laser handling: a first hit named with the prefix wall blocks it. Otherwise there is a
		// 0.05-second knockback in the sp_dm motion, and dmspkaihou applies the damage 1 second
		// later. If the line hits nothing, the laser has no effect.
		if (Physics.Linecast (transform.position, target_ochi.transform.position, out hit, layerMask)) { // <! 遮断物の識別
			if (hit.collider.name.IndexOf ("wall") == 0) {
			} else {
				damege_nagare (0.05f, "sp_dm", 1);
				Invoke ("dmspkaihou", 1f);
				sp_dm = true;
			}
		}
	}

	void hatuken_f(){
		anim.SetBool ("hatuken", false);
	}

	private void dest_bikuri1(){
		bikuri_f = false;
		hatu_f = false;
		Destroy (bikuri_i);
	}

	private void dest_bikuri2(){
		bikuri_f2 = false;
		miushinau_f = true;
		Destroy (bikuri_i2);
	}

	/// <summary>
	/// Noticing the target: cancels the look-around timers, marks ochi_kakunin as 1, replaces any
	/// existing notice icon with a new one, removes it 1 second later, clears the agent path and
	/// sets jyunkai_tyuu to 1 so the chase in FixedUpdate begins.
	/// </summary>
	private void shikai_naiyou1 (){
		kyo_t3 ();
		can_kaiten ();
		ochi_kakunin = 1;
		if (junkai_walk) {
			anim.SetBool ("hatuken", true);
			Invoke ("hatuken_f", 0.2f);
		}

		// Type 7 shows no notice icon.
		if (zako_typ == 7) {
		} else {
			if (hatu_f || miushinau_f) {
				CancelInvoke ("dest_bikuri1");
				Destroy (bikuri_i);
			}
			bikuri_i = Instantiate (bikuri) as GameObject;
			bikuri_f = true;
			hatu_f = true;
		}

		// Each sighting by a type 3 enemy adds to the score counter ste while the game is running.
		if (zako_typ == 3 && !ochi_follow.game_end) {
			score_t.ste = score_t.ste + 1;
		}

		Invoke ("dest_bikuri1", 1f);

		agent.ResetPath();
		hatuken = true;
		jyunkai_tyuu = 1;
	}

	/// <summary>
	/// Cancels the look-around steps, including the one that would stop the 180-degree turn.
	/// </summary>
	private void can_kaiten(){
		CancelInvoke ("kyo_t");
		CancelInvoke ("kyo_t2");
		CancelInvoke ("kyo_t3");
	}

	/// <summary>
	/// Look-around sequence started from Update: kyoro_f2 at 2 seconds, the turn toward ushiro from
	/// 5 to 6 seconds, then the sequence is re-armed at 6 seconds.
	/// </summary>
	private void kyo_t(){
		anim.SetBool ("kyoro_f2", true);
	}

	private void kyo_t2(){
		rot180 = true;
	}
	private void kyo_t3(){
		rot180 = false;
	}
	private void kyo_t4(){
		junkai_sonoba = 1;
	}

	void v_kou1(){
		vkou1_i = Instantiate (vkou1) as GameObject;
	}
	void v_kou2(){
		vkou2_i = Instantiate (vkou2) as GameObject;
	}
	void v_kou3(){
		vkou3_i = Instantiate (vkou3) as GameObject;
	}
	void v_kou4(){
		vkou4_i = Instantiate (vkou4) as GameObject;
	}

	void v_dame1 (){
		vdame1_i = Instantiate (vdame1) as GameObject;
	}

	void v_dame2 (){
		vdame2_i = Instantiate (vdame2) as GameObject;
	}

	void v_dame3_2 (){
		vdame3_i = Instantiate (vdame3) as GameObject;
	}
	/// <summary>
	/// Random.Range(0, 90) gives 0 to 89. A value of 1–30 plays vdame3 and 31–60 plays vdame2,
	/// while 0 and 61–89 play vdame1.
	/// </summary>
	void v_dame3 (){
		ran_dame = Random.Range (0, 90);
		if (ran_dame > 0 && ran_dame <= 30) {
			vdame3_i = Instantiate (vdame3) as GameObject;
		} else if (ran_dame > 30 && ran_dame <= 60) {
			vdame2_i = Instantiate (vdame2) as GameObject;
		} else {
			vdame1_i = Instantiate (vdame1) as GameObject;
		}
	}

	void v_huri1 (){
		vhuri1_i = Instantiate (vhuri1) as GameObject;
	}

	void v_huri2 (){
		vhuri2_i = Instantiate (vhuri2) as GameObject;
	}

	public void start_v(){
		vstart_i = Instantiate (vstart) as GameObject;
	}

	public void kou_se1_f(){
		kou_se1_i = Instantiate (kou_se1) as GameObject;
	}

	public void kou_se2_f(){
		kou_se2_i = Instantiate (kou_se2) as GameObject;
	}

	public void kou_se3_f(){
		kou_se3_i = Instantiate (kou_se3) as GameObject;
	}

	public void ie_henshin_f(){
		ie_henshin_i = Instantiate (ie_henshin) as GameObject;
	}

	private void kakunin_kaihou(){
		ochi_kakunin = 2;
	}

	private void kakunin_kaihou2(){
		ochi_kakunin = 0;
	}

	/// <summary>
	/// Ends a charge: restores layer 10 and the hitbox state. If the target is still beyond the
	/// stop distance, it rolls a new stop distance and hands it to the agent.
	/// </summary>
	private void totu_kaihou(){
		col_t ();
		atk_area = false;

		if (ran_stop < dis_ochi) {
			atz_rot_end ();
			hatuken_kaisu = 0;

			ran_stop = Random.Range (teishiA, teishiB);
			agent.stoppingDistance = ran_stop;
		}
	}

	private void bos_cam_f(){
		camera_fade.boss_at = false;
	}

	/// <summary>
	/// Break-off for types 2, 4, 6, 7 and 9 when the target moves away. It cancels pending
	/// behaviour, restarts the chase for a type 9 that is retreating, and then may charge.
	/// </summary>
	private void hanare_bos (){
		hatuken_kaisu = 0;
		ran_koudou_reset_set ();

		if (zako_typ == 9 && yumi_nige) {
			CancelInvoke ("yuminige_f");
			nige_meirei ();
			yumi_nige = false;
		}
		if (zako_houkou_rock) {
			atk_area = false;
			zako_houkou = false;
		} else {
			ran_kougeki = Random.Range (0, 100);
			// A charge needs a roll of at most enkyori_ran and no attack running. It flags the
			// camera for 3 seconds, switches to layer 15 and zero stopping distance, and ends
			// through totu_kaihou after 2.3 seconds for type 6 or 1.5 seconds otherwise.
			if (ran_kougeki >= 0 && ran_kougeki <= enkyori_ran && !atz_mot_f) {
				camera_fade.boss_at = true;
				Invoke ("bos_cam_f", 3.0f);
				agent.stoppingDistance = 0;
				ran_stop = old_ran_stop;
				col_fau ();
				atk_area = false;
				hatuken_kaisu = 0;
				zako_houkou = true;
				anim.SetBool ("totu", true);
				if (zako_typ == 6) {
					Invoke ("totu_kaihou", 2.3f);
				} else {
					Invoke ("totu_kaihou", 1.5f);
				}

			} else {
				Invoke ("totu_kaihou", 1.5f);
				hatuken_kaisu = 0;
				atk_area = false;
			}
		}
	}

	/// <summary>
	/// Break-off for types 5 and 8. A charge here also schedules totu_end and the charge hitbox off
	/// at 1 second, before totu_kaihou at 1.5 seconds.
	/// </summary>
	private void hanare_bos2 (){
		
		ran_koudou_reset_set ();
		ran_stop = old_ran_stop;
		hatuken_kaisu = 0;
		if (zako_houkou_rock) {
			atk_area = false;
			zako_houkou = false;
		} else {
			if (!enkyori_f) {
				enkyori_f = true;
				ran_kougeki = Random.Range (0, 100);
			}

			if (ran_kougeki <= enkyori_ran) {
				agent.stoppingDistance = 0;
				col_fau ();
				zako_houkou = true;
				anim.SetBool ("totu", true);

				Invoke ("totu_end", 1f);
				Invoke ("totu_kaihou", 1.5f);
				Invoke ("at_hit_totu_false", 1f);

			} else {
				Debug.Log ("a5");
				atk_area = false;
				zako_houkou = false;
			}
		}
	}

	/// <summary>
	/// Chases the target again with high acceleration and turn rate. It runs only when the current
	/// path is not invalid.
	/// </summary>
	void nige_meirei (){
		if (agent.pathStatus != NavMeshPathStatus.PathInvalid) {
			atk_area = false;
			yumi_nige2 = false;
			zako_houkou = true;
			hatuken = true;

			agent.ResetPath ();
			agent.acceleration = 200;
			agent.angularSpeed = 1000;
			agent.stoppingDistance = ran_stop;
			agent.speed = run_speed;

			if (bouei) {
				agent.SetDestination (tank.transform.position);
			} else {
				agent.SetDestination (ochi.transform.position);
			}
		}
	}

	void Update()
	{
		// Keeps the notice and lost-sight icons icon_takasa above the enemy each frame.
		if (bikuri_f) {
			if (bikuri_i != null) {
				bikuri_pos = transform.position;
				bikuri_pos.y = transform.position.y + icon_takasa;
				bikuri_i.transform.position = bikuri_pos;
			}
		}

		if (bikuri_f2) {
			if (bikuri_i2 != null) {
				bikuri_pos = transform.position;
				bikuri_pos.y = transform.position.y + icon_takasa;
				bikuri_i2.transform.position = bikuri_pos;
			}
		}

		// Starts the patrol once, after the start lock lifts and any landing lock is gone.
		if (junkai_walk && start_rock && !go_to_n_ones && !jump_end_rock) {
			go_to_n_ones = true;
			GotoNextPoint ();
		}

		// Begins the look-around only when the enemy is not tracking a recent sighting
		// (ochi_kakunin 0).
		if (junkai_sonoba == 1 && ochi_kakunin == 0) {
			junkai_sonoba = 2;

			old_angle1 = ushiro.position;

			Invoke ("kyo_t", 2);
			Invoke ("kyo_t2", 5);
			Invoke ("kyo_t3", 6);
			Invoke ("kyo_t4", 6);
		}

		// The target is resolved on the first Update rather than in Start, so chara_hyouji.chara_m
		// must be set by then.
		if (!cahara_f) {
			cahara_f = true;
			this.ochi_follow = chara_hyouji.chara_m.GetComponent<ochi_follow> ();
			if (bouei) {
				ochi_sp = chara_hyouji.chara_m;
				ochi = chara_hyouji.chara_m;
			} else {
				ochi = chara_hyouji.chara_m;
			}
		}
		if (ochi_follow.st_rock) {
			start_rock = true;
		}
		//追跡
		if (bouei) {
			dis_ochi = Vector3.Distance (transform.position, tank.transform.position);

			if (dis_ochi < hani && jyunkai_tyuu == 0 && ran_stop < dis_ochi && !shibou && !zako_houkou_rock && !atz_mot_f && !jump_end_rock && start_rock) {
				shikai_naiyou1 ();
			} 
		} else {
			dis_ochi = Vector3.Distance (transform.position, ochi.transform.position);
		}

		// The state is read once per frame, and mot_saisei_meirei later in this Update compares
		// it.
		currentBaseState = anim.GetCurrentAnimatorStateInfo(0);

		// Arrival at a destination: remaining distance strictly between 0 and 0.1 while not
		// engaged. A non-patrolling enemy also turns back to its home rotation for 1 second.
		if (agent.pathStatus != NavMeshPathStatus.PathInvalid && !atk_area && !kyoro && agent.remainingDistance < 0.1f && agent.remainingDistance > 0f && jyunkai_tyuu == 0) {
			kyoro = true;
			anim.SetBool ("kyoro_f", true);
			if (!junkai_walk) {
				kaiten_reset = true;
				Invoke ("kaiten_reset_off", 1f);
			}
		}

		anim.SetFloat("navi_speed", agent.velocity.sqrMagnitude);

		// Enters the attack loop when almost stopped within ran_stop after noticing. Raising
		// ran_stop by 1 gives a margin, because the break-off checks need the target beyond this
		// larger value.
		if (agent.velocity.sqrMagnitude < 0.1 && hatuken && dis_ochi <= ran_stop && !zako_houkou_rock && !atz_mot_f&& !sp_dm && !jump_end_rock && start_rock
			&& !shibou && !atk_area && !kaihi_tyu && !yumi_nige) {
			atk_area = true;
			idou_f_meirei = true;
			zako_houkou = true;
			ran_stop = old_ran_stop + 1;

			ran_koudou ();
			hatuken_kaisu = 1;
		}
		// After losing sight, ochi_kakunin returns to 0 two seconds after the enemy stops, and
		// that allows the look-around at a reached point above.
		if (agent.velocity.sqrMagnitude < 0.1 && ochi_kakunin == 2) {
			Invoke ("kakunin_kaihou2", 2f);
		}

		// For types 1 and 9, moving faster than the threshold during a move state cancels the
		// scheduled next decision.
		if (agent.velocity.sqrMagnitude > 0.3f && zako_typ == 1 && idoutyuu || agent.velocity.sqrMagnitude > 0.3f && zako_typ == 9 && idoutyuu) {
			ran_koudou_reset_set ();
		}

		// Types 1 and 9 retreat when the target comes within half the stop distance. For example,
		// a ran_stop of 6 triggers the retreat inside 3 units.
		if (zako_typ == 1 && atk_area && dis_ochi < ran_stop * 0.5f && !yumi_nige && !kaihi_tyu && !zako_houkou_rock || zako_typ == 9 && atk_area && dis_ochi < ran_stop * 0.5f && !yumi_nige && !kaihi_tyu && !zako_houkou_rock) {
			yumi_nige = true;
			ran_koudou_reset_set ();
			kougeki_idou_cansel ();
			false_idou ();
			navi_re ();

			if (zako_typ == 1) {
				yumi.fw_f ();
				agent.speed = 9;
			} else if (zako_typ == 9) {
				agent.speed = 10f;
			}

			zako_houkou = false;
			// Retreat point 7 units behind. When the line there hits an object named with the
			// prefix wall or kabe, the destination used is 5 units ahead instead.
			yumi_pos = transform.TransformPoint (Vector3.back * 7);

			if (Physics.Linecast (transform.position, yumi_pos, out hit, layerMask)) {
				if (hit.collider.name.IndexOf ("wall") == 0 || hit.collider.name.IndexOf ("kabe") == 0) {
					yumi_pos = hit.point * 0.9f;
					k_front_on = true;
				}
			}
			if (k_front_on) {
				k_front_on = false;
				yumi_pos = transform.TransformPoint (Vector3.forward * 5);
			}

			agent.stoppingDistance = 0;
			agent.acceleration = 500;
			agent.angularSpeed = 1000;
			agent.SetDestination (yumi_pos);
			yumi_nige2 = true;

			Invoke ("yuminige_f", 1f);
		}
		// On reaching the retreat point, the enemy chases again and allows another retreat 2
		// seconds later.
		if (yumi_nige2) {
			var dis4 = Vector3.Distance (transform.position, yumi_pos);
			if (dis4 < 0.1) {
				nige_meirei ();
				Invoke ("yuminige_f", 2f);
			}
		}

		// Sight check once the target is inside hani but outside the attack stop range. The next
		// check covers a target that is already inside the stop range before the enemy has
		// noticed it.
		if (dis_ochi < hani && jyunkai_tyuu == 0 && ran_stop < dis_ochi && !shibou && !zako_houkou_rock && !atz_mot_f && !jump_end_rock && !bouei && start_rock) {
			if (shikai_f) {
				shikai_keisan ();
			} else {
				shikai_naiyou1 ();
			}
		} 

		if (ran_stop > dis_ochi && !hatuken && !shibou && !zako_houkou_rock && !atz_mot_f && !jump_end_rock && jyunkai_tyuu == 0 && start_rock) {
			if (shikai_f) {
				shikai_keisan ();
			} else {
				shikai_naiyou1 ();
			}
		}

		//離れて見たら見失う
		if (dis_ochi > hani && jyunkai_tyuu == 1 && !zako_houkou_rock) {
			Debug.Log ("miushinau_f1+" + miushinau_f);
			if (miushinau_f || hatu_f) {
				CancelInvoke ("miushi_n");
				CancelInvoke ("kakunin_kaihou");
				CancelInvoke ("dest_bikuri2");
				Destroy (bikuri_i2);
			}
			miushinau_f = true;
			bikuri_i2 = Instantiate (miushi) as GameObject;
			bikuri_f2 = true;
			anim.SetBool ("kyoro_f", true);
			Invoke ("miushi_n", 2f);
			Invoke ("kakunin_kaihou", 3f);
			Invoke ("dest_bikuri2", 2f);

			jyunkai_tyuu = 0;

			dest_mituke ();
			ran_koudou_reset_set ();
			atk_area = false;
			hatuken_t ();
			zako_houkou = false;
			agent.ResetPath ();
		}

		//離れて攻撃停止
		if (dis_ochi > ran_stop && jyunkai_tyuu == 1 && hatuken_kaisu == 1 && zako_typ == 0
			|| dis_ochi > ran_stop && jyunkai_tyuu == 1 && hatuken_kaisu == 1 && zako_typ == 1
			|| dis_ochi > ran_stop && jyunkai_tyuu == 1 && hatuken_kaisu == 1 && zako_typ == 3) {
			hatuken_kaisu = 0;
			ran_koudou_reset_set ();
			atk_area = false;
			zako_houkou = false;
		}

		// The margin beyond ran_stop before break-off depends on type: 1.5 for types 2 and 9, 1
		// for type 5, and none for the others.
		if (dis_ochi > ran_stop + 1.5f && jyunkai_tyuu == 1 && hatuken_kaisu == 1 && zako_typ == 2 && !sp_dm) {
			hanare_bos ();
		}
		if (dis_ochi > ran_stop + 1.5f && jyunkai_tyuu == 1 && hatuken_kaisu == 1 && zako_typ == 9 && !sp_dm) {
			hanare_bos ();
		}
		if (dis_ochi > ran_stop && jyunkai_tyuu == 1 && hatuken_kaisu == 1 && zako_typ == 4 && !sp_dm) {
			hanare_bos ();
		}
		if (dis_ochi > ran_stop && jyunkai_tyuu == 1 && hatuken_kaisu == 1 && zako_typ == 6 && !sp_dm) {
			hanare_bos ();
		}
		if (dis_ochi > ran_stop && jyunkai_tyuu == 1 && hatuken_kaisu == 1 && zako_typ == 7 && !sp_dm) {
			hanare_bos ();
		}
		if (dis_ochi > ran_stop + 1f && jyunkai_tyuu == 1 && hatuken_kaisu == 1 && zako_typ == 5) {
			hanare_bos2 ();
		}
		if (dis_ochi > ran_stop && jyunkai_tyuu == 1 && hatuken_kaisu == 1 && zako_typ == 8) {
			hanare_bos2 ();
		}

		// Once the player is down or time_ui is set, every later ran_koudou roll chooses movement.
		if (ochi_follow.shibou >= 1 || ochi_follow.time_ui) {
			attack_hind = 0;
		}

		mot_saisei_meirei ();

		// Starts the attack chosen by ran_koudou. It counts the attack, marks it as running and
		// cancels pending decisions. Each branch sets the animation and the delays after which
		// idou_owari schedules the next decision. No idou_owari is scheduled here for type 3.
		if (atz && !zako_houkou_rock && !enpou) {
			atz = false;
			atk_syuryou = atk_syuryou + 1;

			atz_mot_f = true;
			kougeki_idou_cansel ();

			atk_kaisu = atk_kaisu + 1;
			ran_koudou_reset_set ();

			if (zako_typ == 0) {
				Invoke ("idou_owari", 0.8f);
				anim.SetBool ("atz01", true);
				Invoke ("atz_idou_kaihou", 0.5f);
				Invoke ("kougeki_idou_cansel", 0.8f);
			} else if (zako_typ == 1) {
				Invoke ("idou_owari", 1.8f);
				anim.SetBool ("atz01", true);
				Invoke ("kougeki_idou_cansel", 2f);
				yumi.yumi_mot_start ();
			} else if (zako_typ == 2) {
				Invoke ("idou_owari", 1.3f);
				anim.SetBool ("atz01", true);
				Invoke ("atz_idou_kaihou", 0.5f);
				Invoke ("kougeki_idou_cansel", 1.3f);
			} else if (zako_typ == 3) {
				anim.SetBool ("atz01", true);
				Invoke ("atz_idou_kaihou", 2.5f);
				Invoke ("kougeki_idou_cansel", 3f);
			} else if (zako_typ == 5) {
				Invoke ("idou_owari", 2f);
				anim.SetBool ("atz01", true);
				Invoke ("atz_idou_kaihou", 0.5f);
				Invoke ("kougeki_idou_cansel", 2f);
			} else if (zako_typ == 4) {
				ran_kougeki = Random.Range (0, 100);
				if (ran_kougeki >= 0 && ran_kougeki <= 50) {
					Invoke ("idou_owari", 1.1f);
					anim.SetBool ("atz01", true);
					Invoke ("atz_idou_kaihou", 0.5f);
					Invoke ("kougeki_idou_cansel", 1.3f);
				} else {
					Invoke ("idou_owari", 3.7f);
					anim.SetBool ("atz02", true);
					Invoke ("atz_idou_kaihou", 0.5f);
					Invoke ("kougeki_idou_cansel", 3.8f);
				}
			} else if (zako_typ == 6) {
				
				// Type 6 picks by distance. Example with ran_stop 4: beyond 6 it charges, from
				// just over 2 up to 6 it uses atz02, and below 2 it uses atz01. A distance of
				// exactly 2 matches none of them.
				if (dis_ochi > ran_stop + 2f) {
					anim.SetBool ("totu", true);
					Invoke ("atz_rot_end", 3.2f);
					Invoke ("idou_owari", 3.2f);
				}else if(dis_ochi > ran_stop*0.5 && dis_ochi <= ran_stop + 2f){
					ran_kougeki = Random.Range (0, 100);
					anim.SetBool ("atz02", true);
					Invoke ("totu_end", 2f);
					Invoke ("at_b_kaihou", 1f);
					Invoke ("at_hit_totu_false", 1.7f);
					Invoke ("idou_owari", 3.2f);
				}else if (dis_ochi < ran_stop*0.5) {
					anim.SetBool ("atz01", true);
					Invoke ("atz_idou_kaihou", 3f);
					zako_houkou = true;

					// Within the type 6 branch, only the 4.6-second case can run.
					if (zako_typ == 6) {
						Invoke ("idou_owari", 4.6f);
					} else if (zako_typ == 7) {
						Invoke ("idou_owari", 3.9f);
					}
				}
			} else if (zako_typ == 7) {

				// Type 7 beyond half the stop distance picks atz02 or a charge, each with half the
				// chance.
				if (dis_ochi > ran_stop*0.5) {
					ran_kougeki = Random.Range (0, 100);
					if (ran_kougeki < 50) {
						anim.SetBool ("atz02", true);
						Invoke ("totu_end", 2f);
						Invoke ("at_b_kaihou", 1f);
						Invoke ("at_hit_totu_false", 1.7f);
						Invoke ("idou_owari", 3.2f);
					} else {
						anim.SetBool ("totu", true);
						Invoke ("atz_rot_end", 3.2f);
						Invoke ("idou_owari", 3.2f);
					}
				} else if (dis_ochi < ran_stop*0.5) {
					anim.SetBool ("atz01", true);
					Invoke ("atz_idou_kaihou", 3f);
					zako_houkou = true;

					if (zako_typ == 6) {
						Invoke ("idou_owari", 4.6f);
					} else if (zako_typ == 7) {
						Invoke ("idou_owari", 3.9f);
					}
				}
			} else if (zako_typ == 8) {
				ran_kougeki = Random.Range (0, 100);
				if (ran_kougeki >= 0 && ran_kougeki <= 70) {
					Invoke ("idou_owari", 2f);
					anim.SetBool ("atz01", true);
					Invoke ("atz_idou_kaihou", 0.5f);
					Invoke ("kougeki_idou_cansel", 2f);
				} else {
					Invoke ("idou_owari", 3f);
					anim.SetBool ("atz02", true);
					Invoke ("atz_idou_kaihou", 0.5f);
					Invoke ("kougeki_idou_cansel", 3f);
				}
			} else if (zako_typ == 9) {
				Invoke ("idou_owari", 1.5f);
				Invoke ("at_end", 1.3f);
				anim.SetBool ("atz01", true);
				Invoke ("atz_idou_kaihou", 0.5f);
				Invoke ("kougeki_idou_cansel", 3.1f);
			} else {
				anim.SetBool ("atz01", true);
			}
		} else if (atz && zako_houkou_rock && !enpou && !sp_dm) {
			atz = false;
		}

		// While dodging, hits are ignored. For types 1 and 9 that are not yet engaged,
		// hatuken_kaisu stays 0. The arguments are the knockback time, the Animator bool and the
		// delay before the next decision.
		if (oat01hit && !kaihi_tyu) {
			if (hatuken_kaisu == 0 && zako_typ == 1 || hatuken_kaisu == 0 && zako_typ == 9) {
			}else{
				hatuken_kaisu = 1;
			}
			oat01hit = false;
			damege_nagare (0.05f, "dm1", 0.9f);
		} else if (oat01hit && kaihi_tyu) {
			oat01hit = false;
		}
		if (oat02hit && !kaihi_tyu) {
			oat02hit = false;	//ダメージが続かないように切っている
			if (hatuken_kaisu == 0 && zako_typ == 1 || hatuken_kaisu == 0 && zako_typ == 9) {
			}else{				hatuken_kaisu = 1;
			}
			damege_nagare (0.05f, "dm2", 0.8f);
		} else if (oat02hit && kaihi_tyu) {
			oat02hit = false;
		}
		if (oat03hit && !kaihi_tyu) {
			oat03hit = false;
			if (hatuken_kaisu == 0 && zako_typ == 1 || hatuken_kaisu == 0 && zako_typ == 9) {
			}else{
				hatuken_kaisu = 1;
			}
			damege_nagare (0.05f, "dm3", 1f);
			Invoke ("dm3kaihou", 0.7f);
		} else if (oat03hit && kaihi_tyu) {
			oat03hit = false;
		}
		if (oat04hit && !kaihi_tyu) {
			oat04hit = false;
			if (hatuken_kaisu == 0 && zako_typ == 1 || hatuken_kaisu == 0 && zako_typ == 9) {
			}else{
				hatuken_kaisu = 1;
			}
			damege_nagare (0.05f, "dm4", 1.3f);
		} else if (oat04hit && kaihi_tyu) {
			oat04hit = false;
		}
		if (oat05hit && !kaihi_tyu) {
			oat05hit = false;
			if (hatuken_kaisu == 0 && zako_typ == 1 || hatuken_kaisu == 0 && zako_typ == 9) {
			}else{
				hatuken_kaisu = 1;
			}
			damege_nagare (0.05f, "dm5", 1.4f);
		} else if (oat05hit && kaihi_tyu) {
			oat05hit = false;
		}
		if (oat06hit && !kaihi_tyu) {
			oat06hit = false;
			if (hatuken_kaisu == 0 && zako_typ == 1 || hatuken_kaisu == 0 && zako_typ == 9) {
			}else{
				hatuken_kaisu = 1;
			}
			damege_nagare (0.4f, "hutobitotu", 1.9f);
		} else if (oat06hit && kaihi_tyu) {
			oat06hit = false;
		}
		if (oattotuhit && !kaihi_tyu) {
			oattotuhit = false;
			if (hatuken_kaisu == 0 && zako_typ == 1 || hatuken_kaisu == 0 && zako_typ == 9) {
			}else{
				hatuken_kaisu = 1;
			}
			damege_nagare (0.4f, "hutobitotu", 1.9f);
		} else if (oattotuhit && kaihi_tyu) {
			oattotuhit = false;
		}
		//レーザー
		if (oat_sp ) {
			oat_sp = false;
			sp_shibou = true;
			if (bouei) {
				shikai_keisan_sp (ochi_sp);

			} else {
				shikai_keisan_sp (ochi);
			} 
		}
		// During the laser, every move animation bool is cleared each frame.
		if (ochi_follow.razer_tyu) {
			ref_idou ();
		}
	}

	/// <summary>
	/// Nothing moves until the first Update has resolved the target. Velocity writes later in this
	/// method override earlier ones in the same step.
	/// </summary>
	void FixedUpdate()
	{
		if (cahara_f) {
			if (kaiten_reset) {
				// In FixedUpdate, Time.deltaTime returns the fixed step, so the turn rate does not
				// depend on frame rate.
				transform.rotation = Quaternion.Slerp (transform.rotation, sonoba_rot, Time.deltaTime * SPEED);
			}

			if (rot180) {
				var angle = Quaternion.LookRotation (old_angle1 - transform.position).eulerAngles;
				angle.x = 0;
				angle.z = 0;
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler (angle), Time.deltaTime * 4f);
			}

			if (zako_houkou && !shibou && !atz_idou_f && !atz_tyuu_kaiten && !bouei) {
				var angle = Quaternion.LookRotation (ochi.transform.position - transform.position).eulerAngles;
				angle.x = 0;
				angle.z = 0;
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler (angle), Time.deltaTime * SPEED);
			}
			if (zako_houkou && !shibou && !atz_idou_f && !atz_tyuu_kaiten && !zako_houkou_rock && bouei) {
				var angle = Quaternion.LookRotation (tank.transform.position - transform.position).eulerAngles;
				angle.x = 0;
				angle.z = 0;
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler (angle), Time.deltaTime * SPEED);
			}
			if (zako_houkou_rev && !shibou && !atz_idou_f && !atz_tyuu_kaiten && !bouei) {
				var angle = Quaternion.LookRotation (ochi.transform.position - transform.position).eulerAngles;
				angle.x = 0;
				angle.z = 0;
				angle.y = angle.y + 180;
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler (angle), Time.deltaTime * revSPEED);
			}
			if (zako_houkou_rev && !shibou && !atz_idou_f && !atz_tyuu_kaiten && bouei) {
				var angle = Quaternion.LookRotation (tank.transform.position - transform.position).eulerAngles;
				angle.x = 0;
				angle.z = 0;
				angle.y = angle.y + 180;
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler (angle), Time.deltaTime * revSPEED);
			}
				//ダメージノックバック
				if (damege) {
					zako_houkou = false;
					zVel = Vector3.back * 20f;
					rb.velocity = transform.TransformDirection (zVel);
				}
				if (damege_b) {
					zako_houkou = false;
					zVel = Vector3.forward * 20f;
					rb.velocity = transform.TransformDirection (zVel);
				}
				//かいひ
				if (kaihi_r) {
					false_idou ();
					atz_idou_f = false;
					zVel = Vector3.right * 13f;
					rb.velocity = transform.TransformDirection (zVel);
				}
				if (kaihi_l) {
					false_idou ();
					zVel = Vector3.left * 13f;
					rb.velocity = transform.TransformDirection (zVel);
				}
				//かいひ攻撃
				if (atz_kaihi) {
					false_idou ();
					atz_idou_f = false;
					zVel = Vector3.forward * 15f;
					rb.velocity = transform.TransformDirection (zVel);
				}

				// While engaged but outside the attack loop, the agent destination is refreshed to
				// the target each physics step.
				if (jyunkai_tyuu == 1 && !atk_area && !zako_houkou_rock && !sp_dm) {

				if (idou_f_meirei) {
					idou_f_meirei = false;
					false_idou ();
				}

					run_koudou_tyuu = false;
					run_meirei_new ();
				}
				if (right_idou) {
					atz_idou_f = false;
					zVel = Vector3.right * idou_speed;
					rb.velocity = transform.TransformDirection (zVel);
				}
				if (left_idou) {
					atz_idou_f = false;
					zVel = Vector3.left * idou_speed;
					rb.velocity = transform.TransformDirection (zVel);
				}
				if (buck_idou) {
					atz_idou_f = false;
					zVel = Vector3.back * idou_speed * 1.2f;
					rb.velocity = transform.TransformDirection (zVel);
				}
				// The forward step moves at 1, with no idou_speed scaling.
				if (front_idou) {
					atz_idou_f = false;
					zVel = Vector3.forward;
					rb.velocity = transform.TransformDirection (zVel);
				}
				//攻撃移動
				if (atz_idou_f) {
					zVel = Vector3.forward * 15f;
					rb.velocity = transform.TransformDirection (zVel);
				}
				if (tutushin) {
					zVel = Vector3.forward * totu_speed;
					rb.velocity = transform.TransformDirection (zVel);
				}
		}
	}

	/// <summary>
	/// Points the agent at the target with stopping distance ran_stop and cancels scheduled
	/// decisions. It does nothing while a retreat is underway.
	/// </summary>
	private void run_meirei_new (){

		idou_jyoutai = 0;

		if (!yumi_nige) {
			ran_koudou_reset_set ();
			agent.speed = run_speed;
			agent.acceleration = 20;
			agent.stoppingDistance = ran_stop;
			if (bouei) {
				agent.SetDestination (tank.transform.position);
			} else {
				agent.SetDestination (ochi.transform.position);
			}	
		}
	}
		
	/// <summary>
	/// Clears the noticed state, unless the enemy is in its attack loop.
	/// </summary>
	void hatuken_t()
	{
		if (!atk_area) {
			hatuken = false;
			jyunkai_tyuu = 0;
		}
	}

	/// <summary>
	/// Stops all self-driven movement and pulses idou_f for 0.2 seconds.
	/// </summary>
	void false_idou(){
		right_idou = false;
		left_idou = false;
		buck_idou = false;
		front_idou = false;
		atz_idou_f = false;
		anim.SetBool ("idou_f", true);
		Invoke ("idou_f_kaijyo", 0.2f);
	}
	void idou_f_kaijyo(){
		anim.SetBool ("idou_f", false);
	}
	/// <summary>
	/// Runs every frame and matches the current base-layer state by hashed full path. Idle
	/// (fw_yari) releases the attack and damage locks. Damage and landing states set
	/// zako_houkou_rock. Attack and charge states stop the agent and clear their trigger bools so
	/// the animations do not restart.
	/// </summary>
	void mot_saisei_meirei(){
		
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.fw_yari")) {
			if (atz_mot_f) {
				atz_mot_f = false;
			}
			if (zako_houkou_rock) {
				zako_houkou_rock = false;
			}
			if (atz_idou_f) {
				atz_idou_f = false;
			}
			at_end ();
			if (idoutyuu) {
				idoutyuu = false;
			}
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.runz")) {
			kougeki_idou_cansel ();
			at_end ();
			if (zako_houkou_rock) {
				zako_houkou_rock = false;
			}
			anim.SetBool ("runz_f", false);
			if (idoutyuu) {
				idoutyuu = false;
			}
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.kirimomi_yoko")) {
			anim.SetBool ("kirimomi", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.dm01")) {
			anim.SetBool ("dm1", false);
			zako_houkou_rock = true;
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.dm02")) {
			anim.SetBool ("dm2", false);
			zako_houkou_rock = true;
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.dm03")) {
			zako_houkou_rock = true;
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.dm04")) {
			anim.SetBool ("dm4", false);
			zako_houkou_rock = true;
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.dm05")) {
			anim.SetBool ("dm5", false);
			anim.SetBool ("idou_f", false);
			zako_houkou_rock = true;
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.dm06")) {
			zako_houkou_rock = true;
		}
		if(currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.hutobitotu")) {
			zako_houkou_rock = true;
			anim.SetBool ("hutobitotu", false);
		}
		if(currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.hutobitotu2")) {
			zako_houkou_rock = true;
			anim.SetBool ("hutobitotu2", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash ("Base Layer.dm_end")) {
			zako_houkou_rock = true;
			anim.SetBool ("dm3end", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.atz01")) {
			navi_stop ();
			if (!atz_mot_f) {
				atz_mot_f = true;
			}
			anim.SetBool ("atz01", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.sp_renzoku")) {
			zako_houkou_rock = true;
			anim.SetBool ("sp_dm", false);
			sp_dm = true;
			false_idou();
			navi_stop();
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.atz02")) {
			navi_stop ();
			if (!atz_mot_f) {
				atz_mot_f = true;
			}
			anim.SetBool ("atz02", false);
		}

		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.totushin")) {
			navi_stop ();
			if (!atz_mot_f) {
				atz_mot_f = true;
			}
			anim.SetBool ("totu", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.dm_at")) {
			zako_houkou_rock = true;
			anim.SetBool ("hutobi01", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.idou")) {
			idoutyuu = true;
			anim.SetBool ("idou", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.idou_r")) {
			idoutyuu = true;
			anim.SetBool ("idou_r", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.idou_l")) {
			idoutyuu = true;
			anim.SetBool ("idou_l", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.idou_b")) {
			idoutyuu = true;
			anim.SetBool ("idou_b", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.kaihi_r")) {
			anim.SetBool ("kaihi_r", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.kaihi_l")) {
			anim.SetBool ("kaihi_l", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.kaihi_r_at")) {
			anim.SetBool ("kaihi_r_at", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.kaihi_l_at")) {
			anim.SetBool ("kaihi_l_at", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.jump_end")) {
			zako_houkou_rock = true;
			anim.SetBool ("jump_end", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.ie_ikari")) {
			kougeki_idou_cansel ();
			zako_houkou_rock = true;
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.yari_fw_kyoro")) {
			anim.SetBool ("kyoro_f", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.ie_ikari_modori")) {
			zako_houkou_rock = true;
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.ie_ikari")) {
			zako_houkou_rock = true;
		}
	}
	void dm3_f(){
		anim.SetBool ("dm3", false);
	}
	void ref_idou(){
		anim.SetBool ("idou_r", false);
		anim.SetBool ("idou_l", false);
		anim.SetBool ("idou_b", false);
		anim.SetBool ("idou", false);
	}
	void j_eff_on(){
		// Spawns the ground effect at this pose. Its child hit components carry the damage that
		// Start set.
		float x = transform.position.x;
		float y = transform.position.y;
		float z = transform.position.z;
		float x_euler = transform.localEulerAngles.x;
		float y_euler = transform.localEulerAngles.y;
		float z_euler = transform.localEulerAngles.z;
		j_eff_i = Instantiate (j_eff) as GameObject;
		j_eff_i.transform.position = new Vector3 (x, y, z);
		j_eff_i.transform.localEulerAngles = new Vector3 (x_euler, y_euler, z_euler);
	}


	/// <summary>
	/// Activates ie2 at this enemy's pose for the rage swap.
	/// </summary>
	private void ie2_umidashi(){
		float x = transform.position.x;
		float y = transform.position.y;
		float z = transform.position.z;
		float x_euler = transform.localEulerAngles.x;
		float y_euler = transform.localEulerAngles.y;
		float z_euler = transform.localEulerAngles.z;
		ie2.SetActive (true);
		ie2.transform.position = new Vector3 (x, y, z);
		ie2.transform.localEulerAngles = new Vector3 (x_euler, y_euler, z_euler);
	}

	private void ie_mot_f(){
		anim.SetBool ("ikari", false);
	}

	/// <summary>
	/// Death: counts the kill, adding to sp_tou_k when the laser caused it, and destroys the trails
	/// for types 5, 7 and 8. Destroy takes effect after the current frame, so the corpse setup
	/// below still runs.
	/// </summary>
	public void des()
	{
		float x = transform.position.x;
		float y = transform.position.y;
		float z = transform.position.z;
		float x_euler = transform.localEulerAngles.x;
		float y_euler = transform.localEulerAngles.y;
		float z_euler = transform.localEulerAngles.z;

		if (sp_shibou) {
			score_t.sp_tou_k = score_t.sp_tou_k + 1;
		} else {
			v_dame3 ();
		}
		score_t.tou_k = score_t.tou_k + 1;

		if (zako_typ == 5 || zako_typ == 7 || zako_typ == 8) {
			tail_r_des();
			tail_l_des();
		}

		Destroy (this.gameObject);
		if (b_dir_f) {
			kirimomi_wtu = Instantiate (b_die) as GameObject;
		} else {
			// Random.Range(0, 19) gives 0 to 18: 0–9 spawn kirimomi and 10–18 kirimomi_tate, each
			// told which side the fatal hit came from.
			ran_sibou = Random.Range (0, 19);
			if (ran_sibou <= 9) {
				kirimomi_wtu = Instantiate (kirimomi) as GameObject;
				kirimomi_s kirimomi_ks = kirimomi_wtu.GetComponent<kirimomi_s> ();
				kirimomi_ks.zenngo_dm = damege_houkou;
			} else if (ran_sibou >= 10 && ran_sibou <= 19) {
				kirimomi_wtu = Instantiate (kirimomi_tate) as GameObject;
				kirimomi_s kirimomi_ks = kirimomi_wtu.GetComponent<kirimomi_s> ();
				kirimomi_ks.zenngo_dm = damege_houkou;
			}
		}

		kirimomi_wtu.transform.position = new Vector3 (x, y, z);
		kirimomi_wtu.transform.localEulerAngles = new Vector3 (x_euler, y_euler, z_euler);

		//ゾンビをステージを親に
		GameObject stage_oya = this.gameObject.transform.parent.gameObject.transform.parent.gameObject;
		kirimomi_wtu.transform.parent = stage_oya.transform;
	}

	/// <summary>
	/// Spawns an arrow at ya_pos using its world rotation.
	/// </summary>
	void ya_start(){
		float x = ya_pos.transform.position.x;
		float y = ya_pos.transform.position.y;
		float z = ya_pos.transform.position.z;
		float x_euler = ya_pos.transform.eulerAngles.x;
		float y_euler = ya_pos.transform.eulerAngles.y;
		float z_euler = ya_pos.transform.eulerAngles.z;

		ya_utu = Instantiate (ya) as GameObject;
		ya_utu.transform.position = new Vector3 (x, y, z);
		ya_utu.transform.localEulerAngles = new Vector3 (x_euler, y_euler, z_euler);
	}

	/// <summary>
	/// Chooses the next action. Example with attack_hind 99: idou_hind is 1, so a roll of 0 moves.
	/// Rolls 1–99 set atz, unless atk_syuryou has reached ran_atk_kaisu, in which case the enemy
	/// moves and the count restarts.
	/// </summary>
	public void ran_koudou(){
		run_koudou_tyuu = true;
		zako_houkou = true;
		at_hind_ran = Random.Range (0, 100);
		idou_hind = 100 - attack_hind;
		if (at_hind_ran >= 0 && at_hind_ran < idou_hind) {
			idou_s ();
		} else if (at_hind_ran >= idou_hind) {
			if (atk_syuryou >= ran_atk_kaisu) {
				idou_s ();
				atk_syuryou = 0;
			} else {
				atz = true;
			}
		}
	}

	/// <summary>
	/// Sidestep: agent speed 0 leaves movement to the Rigidbody flags. Random.Range(0, 40) gives 0
	/// to 39, so the buckets written as 31–40 cover 31 to 39. Within 2 units, the choice is back
	/// for 0–20, right for 21–30 and left for 31–39.
	/// </summary>
	public void idou_s(){
		kougeki_idou_cansel ();
		ran_stop = old_ran_stop + 1;
		agent.speed = 0;
		zako_houkou_rock = false;

		if (dis_ochi < 2f) {
			//近い
			ran_idou = Random.Range (0, 40);
			if (ran_idou <= 20) {
				ran_idou = 33;
			} else if (ran_idou >= 21 && ran_idou <= 30) {
				ran_idou = 1;
			} else if (ran_idou >= 31 && ran_idou <= 40) {
				ran_idou = 25;
			}
		} else if (idou_jyoutai == 0) {
			//くわなるときは何でも
			ran_idou = Random.Range (0, 40);
		} else if (idou_jyoutai == 1) {
			//みぎである                ひだりへん、うしろからはじめる
			ran_idou = Random.Range (16, 40);

		} else if (idou_jyoutai == 2) {
			//ひだりである       みぎへん　まえからはじめる
			ran_idou = Random.Range (0, 40);
			if (ran_idou <= 20) {
				ran_idou = 1;
			} else if (ran_idou >= 21 && ran_idou <= 30) {
				ran_idou = 33;
			} else if (ran_idou >= 31 && ran_idou <= 40) {
				ran_idou = 37;
			}

		} else if (idou_jyoutai == 3) {
			//うしろである まえから
			ran_idou = 37;

		} else if (idou_jyoutai == 4) {
			//まえである  ひだりへん、みぎへん
			ran_idou = Random.Range (0, 40);
			if (ran_idou <= 15) {
				ran_idou = 1;
			} else if (ran_idou >= 16 && ran_idou <= 30) {
				ran_idou = 25;
			} else if (ran_idou >= 31 && ran_idou <= 40) {
				ran_idou = 33;
			}
		}

		// Types 1 and 9 never step back or forward: 0–10 becomes right and 11–19 becomes left.
		if (zako_typ == 1 && ran_idou >= 31 && ran_idou <= 35 || zako_typ == 1 && ran_idou >= 36 && ran_idou <= 40
			|| zako_typ == 9 && ran_idou >= 31 && ran_idou <= 35 || zako_typ == 9 && ran_idou >= 36 && ran_idou <= 40) {

			ran_idou = Random.Range (0, 20);

			if (ran_idou <= 10) {
				ran_idou = 1;
			} else {
				ran_idou = 25;
			}
		}
		// Final buckets: up to 15 is right, 16–30 left, 31–35 back (with ran_stop raised by 3) and
		// 36–40 front. Each sets idou_jyoutai for the next choice.
		if (ran_idou <= 15) {
			anim.SetBool ("idou_r", true);
			right_idou = true;
			idou_jyoutai = 1;

		} else if (ran_idou >= 16 && ran_idou <= 30) {
			anim.SetBool ("idou_l", true);
			left_idou = true;
			idou_jyoutai = 2;

		} else if (ran_idou >= 31 && ran_idou <= 35) {
			ran_stop = old_ran_stop + 3;
			anim.SetBool ("idou_b", true);
			buck_idou = true;
			idou_jyoutai = 3;
		} else if(ran_idou >= 36 && ran_idou <= 40){
			idou_jyoutai = 4;
			anim.SetBool ("idou", true);
			front_idou = true;
		}

		// Example: ran_t 2 and a pause of 0.5 stop the step at 2 seconds and make the next
		// decision at 2.5 seconds.
		ran_t = Random.Range (idouENA, idouENB);

		Invoke ("idou_owari2", ran_t);

		Invoke ("idou_owari", ran_t);
	}

	void idou_owari(){
		float fwran;
		fwran = Random.Range (fwENA, fwENB);
		Invoke ("ran_koudou", fwran);
	}

	void idou_owari2(){
		false_idou ();
	}

	void fw_fal(){
		anim.SetBool ("fw", false);
	}

	void LateUpdate()
	{
		// Any fw set true during the frame is cleared here in the same frame.
		anim.SetBool ("fw", false);
	}

	public void atk_end(){
	}

	void dm_kaihou(){
		damege = false;
		damege_b = false;
		navi_stop ();
	}

	/// <summary>
	/// Layer 10 is the normal layer and 15 the one used during a charge.
	/// </summary>
	public void col_t(){
		this.gameObject.layer = 10;
	}

	public void col_fau(){
		this.gameObject.layer = 15;
	}

	/// <summary>
	/// Applies a hit. It raises the gauge unless master_tap is set, stops navigation and rolls
	/// damage or dodge. A hit from behind (140 degrees or more, unless critical), the laser, or
	/// super_armer during an attack forces damage.
	/// </summary>
	void damege_nagare(float kyor, string dmna, float ran_owari_time){
		if (!ochi_follow.master_tap) {
			hitu_gage.gage_up2 ();
		}
		agent.ResetPath ();
		navi_stop();
		zako_houkou = true;

		idou_jyoutai = 0;

		ran_kaihi = Random.Range (0, 100);
		damege_hind = 100 - kaihi_hind;
		damege_kaisu = damege_kaisu + 1;

		if (Vector3.Angle (ochi.transform.position - transform.position, transform.forward) >= 140f && !critical) {
			damege_hind = 100;
			b_dir_f = true;
		}
		if (ochi_follow.razer_tyu || super_armer && atz_mot_f) {
			damege_hind = 100;
		}

		if (ran_kaihi >= 0 && ran_kaihi < damege_hind) {
			
			if (!super_armer) {
				false_idou ();
				kougeki_idou_cansel ();

				if (dis_ochi > ran_stop) {
					atk_area = false;
				}
				damege_keisan (kyor, dmna, b_dir_f, ran_owari_time);
			} else if (ochi_follow.razer_tyu) {
				damege_keisan (kyor, dmna, b_dir_f, ran_owari_time);
			} else {
				damege_keisan_debu (dmna, ran_owari_time);
			}

		} else if (ran_kaihi >= damege_hind) {
			// Dodge side: 0–50 goes right and 51–99 goes left. A type 6 in rage takes neither the
			// dodge nor the hit.
			ran_r_l_kaihi = Random.Range(0,100);
			if (ran_r_l_kaihi <= 50) {
				//Rかいひ
				if (zako_typ == 6 && ikari_f) {
				} else {
				kaihi_tyu = true;
				kaihi_r = true;
				kaihi_at_keisan ("r");
				}
			} else {
				//Lかいひ
				if (zako_typ == 6 && ikari_f) {
				} else {
					kaihi_tyu = true;
					kaihi_l = true;
					kaihi_at_keisan ("l");
				}
			}
		}
	}

	private void ie2_hyouji(){
		ie2_umidashi ();
		ochi_follow.zako_target = null;
		transform.name = "dead";
		Destroy (this.gameObject);
	}

	/// <summary>
	/// super_armer path: life drops without knockback. Type 6 takes no loss once rage has begun.
	/// The first time type 6 falls to ieyasu_ikari_hp, it locks up, plays the rage animation and is
	/// replaced by ie2 2.5 seconds later.
	/// </summary>
	void damege_keisan_debu (string motn , float owari_time){
		if (zako_typ == 6) {
			if(!ikari_f){
				life = life - ochi_follow.ochi_kougeki;
				life_bar_keisan ();
			}
		} else {
			life = life - ochi_follow.ochi_kougeki;
			life_bar_keisan ();
		}
		if (!ochi_follow.master_tap) {
			hitu_gage.gage_up2 ();
		}

		if (zako_typ == 6 && life <= ieyasu_ikari_hp && !ikari_f) {
			ikari_f = true;

			if (!atz_mot_f) {
				atz_mot_f = true;
			}
			ran_koudou_reset_set ();
			navi_stop ();
			damege = true;
			gud_buki.SetActive (false);
			kougeki_idou_cansel ();
			kougeki_tyuu_st ();
			atz_rot_start ();
			totu_end ();
			at_b_kaihou ();
			anim.SetBool ("ikari", true);
			Invoke ("ie2_hyouji", 2.5f);
			Invoke ("dm_kaihou", 0.2f);
		}

		if (life <= 0) {
			if (!shibou) {
				shibou = true;
				hit_l_eff_start ();
				ochi_follow.zako_target = null;
				transform.name = "dead";
				Invoke ("des", 0f);
			}
		} else if (motn == "dm1" || motn == "hutobi01") {
			hit_s_eff_start ();
		} else if (motn == "dm2" || motn == "hutobitotu" || motn == "dm4") {
			hit_m_eff_start ();
		} else if (motn == "dm5") {
			hit_l_eff_start ();
		} else if (motn == "dm3" || motn == "sp_dm") {
			hit_ren_eff_start ();
		}
	}

	/// <summary>
	/// A hit from behind takes all remaining life. On survival, knockback lasts dmi seconds. The
	/// next decision follows after owari_time inside the stop distance. Beyond it the attack loop
	/// ends, and a laser hit waits for sp_meire.
	/// </summary>
	void damege_keisan(float dmi, string motn, bool b_at, float owari_time){
		if (b_at == false) {
			life = life - ochi_follow.ochi_kougeki;
		} else {
			life = life - life;
			b_dir_f = true;
		}
		life_bar_keisan ();
		if (life <= 0) {
			if (!shibou) {
				shibou = true;
				if (Vector3.Angle (ochi.transform.position - transform.position, transform.forward) <= s_angle) {
					damege_houkou = false;
				} else {
					damege_houkou = true;
				}
				hit_l_eff_start ();
				ochi_follow.zako_target = null;
				transform.name = "dead";
				Invoke ("des", 0f);
			}
		} else {
			if (sp_shibou) {
				sp_shibou = false;
			}
			Invoke ("dm_kaihou", dmi);		
			
			if (motn == "sp_dm") {
				ran_koudou_reset_set ();
				CancelInvoke ("idou_s");
				kougeki_idou_cansel ();
				false_idou ();
			} else if (dis_ochi > ran_stop) {

				ran_koudou_reset_set ();
				atk_area = false;
			} else {

				ran_koudou_reset_set ();
				Invoke ("ran_koudou", owari_time);
			}

			// A hit from the front pushes the body backward and one from behind pushes it forward,
			// both in local space.
			if (Vector3.Angle (ochi.transform.position - transform.position, transform.forward) <= s_angle) {
				damege = true;
			} else {
				damege_b = true;
			}
			anim.SetBool(motn, true);
			if (motn == "dm1" || motn == "hutobi01") {
				hit_s_eff_start ();
			} else if (motn == "dm2" || motn == "hutobitotu" || motn == "dm4") {
				hit_m_eff_start ();
			} else if (motn == "dm5") {
				hit_l_eff_start ();
			} else if (motn == "dm3" || motn == "sp_dm") {
				hit_ren_eff_start ();
			}
		}
	}

	/// <summary>
	/// Plain dodge: types 2, 4 and 9 recover after 1.5 seconds and counter with atz02 at 0.5
	/// seconds, and the others recover after 0.8 seconds. Dodge with attack: recovery depends on
	/// type, and the Animator bool is built as kaihi_r_at or kaihi_l_at.
	/// </summary>
	void kaihi_at_keisan(string houkou){
		ran_kaihi_at = Random.Range (0, 100);
		m_kaihi_hind = 100 - m_kaihi_at_hind;
		ran_koudou_reset_set ();
		if (ran_kaihi_at >= 0 && ran_kaihi_at < m_kaihi_hind) {
			if (zako_typ == 0 || zako_typ == 1 || zako_typ == 3 || zako_typ == 5 || zako_typ == 6 || zako_typ == 7 || zako_typ == 8) {
				Invoke ("kaihi_tyu_f", 0.8f);
				Invoke ("ran_koudou", 0.8f);
			} else {
				Invoke ("kaihi_tyu_f", 1.5f);
				Invoke ("ran_koudou", 1.5f);
				Invoke ("kaihi_2kougeki", 0.5f);
			}
			Invoke ("kaihi_kaihou", 0.2f);
			anim.SetBool ("kaihi_"+houkou, true);

		} else if (ran_kaihi_at >= m_kaihi_hind) {
			Invoke ("kaihi_kaihou", 0.2f);
			if (zako_typ == 0 || zako_typ == 3 || zako_typ == 5 || zako_typ == 8) {
				Invoke ("kaihi_tyu_f", 1.2f);
				Invoke ("ran_koudou", 1.2f);
			}
			if (zako_typ == 2 || zako_typ == 4 || zako_typ == 9) {
				Invoke ("kaihi_tyu_f", 1.6f);
				Invoke ("ran_koudou", 1.6f);
			}
			if (zako_typ == 6 || zako_typ == 7) {
				Invoke ("kaihi_tyu_f", 2.6f);
				Invoke ("ran_koudou", 2.6f);
			}
			Invoke ("atz_kaihi_end", 0.8f);
			anim.SetBool ("kaihi_"+houkou+"_at", true);
		}
	}

	/// <summary>
	/// The counter extends the dodge state until 3.3 seconds after it starts.
	/// </summary>
	void kaihi_2kougeki(){
		anim.SetBool ("atz02", true);
		Invoke ("atz_idou_kaihou", 0.5f);
		Invoke ("kaihi_tyu_f", 3.3f);
	}

	void kaihi_kaihou(){
		kaihi_r = false;
		kaihi_l = false;
	}

	void kaihi_tyu_f(){
		kaihi_tyu = false;
	}

	void tatumaki_s(){
		tatumaki_i = Instantiate (tatumaki) as GameObject;
		tatumaki_i.transform.position = transform.position;
	}

	void fw_no_hani(){
		anim.SetBool ("fw", true);
	}

	void shibou_meirei(){
		
	}

	void atz_kaihi_st(){
		atz_kaihi = true;
	}

	void atz_kaihi_end(){
		atz_kaihi = false;
	}

	void kaihi_tu_at(){
		anim.SetBool ("atz02", true);
	}

	void atz_idou_kaihou(){
		atz_idou_f = false;
	}

	void at_start(){
		atz_idou_f = true;
	}

	/// <summary>
	/// A short backward hop at 13 for 0.35 seconds.
	/// </summary>
	void at_b_start(){
		buck_idou = true;
		idou_speed = 13f;
		Invoke ("at_b_kaihou", 0.35f);
	}

	void at_b_kaihou(){
		buck_idou = false;
		idou_speed = 1f;
	}

	void totu_start(){
		tutushin = true;
	}

	void totu_end(){
		tutushin = false;
	}

	/// <summary>
	/// Releases every attack lock and movement flag and disables the attack hitboxes, including the
	/// landing lock.
	/// </summary>
	private void kougeki_idou_cansel(){
		jump_end_rock = false;
		atz_mot_f = false;
		atz_idou_f = false;
		atz_tyuu_kaiten = false;
		tutushin = false;
		at_end ();
	}

	private void ikari_modori_f(){
		anim.SetBool ("ikari_modori", false);
	}

	//Shield attack events for ie_gud: 1 starts it, 3 sends the shield back to idle//
	private void gud_on_ture(){
		gud_on = 1;
	}

	private void gud_on_ful(){
		gud_on = 3;
	}

	private void gud_on_can(){
		gud_on = 3;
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

	private void hammer_eff_start(){
		hammer_eff_i = Instantiate (hammer_eff) as GameObject;
		hammer_eff_i.transform.position = transform.FindChild ("hammer_pos").position;
	}

	/// <summary>
	/// hammer_eff_i holds only the latest effect, and kaen_cansel destroys that one.
	/// </summary>
	private void kaen1_start(){
		hammer_eff_i = Instantiate (kaen_eff) as GameObject;
		hammer_eff_i.transform.parent = kaen_pos.transform;
		hammer_eff_i.transform.position = kaen_pos.transform.position;
		hammer_eff_i.transform.localEulerAngles = new Vector3 (0,0,0);
	}

	private void kaen2_start(){
		hammer_eff_i = Instantiate (kaen_eff2) as GameObject;
		hammer_eff_i.transform.parent = kaen_pos.transform;
		hammer_eff_i.transform.position = kaen_pos.transform.position;
		hammer_eff_i.transform.localEulerAngles = new Vector3 (0,0,0);
	}

	//盾攻撃
	private void gad_start(){
		hammer_eff_i = Instantiate (gado_eff) as GameObject;
		hammer_eff_i.transform.parent = kaen_pos.transform;
		hammer_eff_i.transform.position = kaen_pos.transform.position;
		hammer_eff_i.transform.localEulerAngles = new Vector3 (0,0,0);
	}

	private void kaihi_debu_eff(){
		hammer_eff_i = Instantiate (hammer_eff) as GameObject;
		float x = transform.position.x;
		float y = transform.position.y;
		float z = transform.position.z;
		hammer_eff_i.transform.position = new Vector3 (x, y, z);
	}

	private void ikari_irekae_eff(){
		ie_irekae_eff_i = Instantiate (ie_irekae_eff) as GameObject;
		float x = transform.position.x;
		float y = transform.position.y;
		float z = transform.position.z;
		ie_irekae_eff_i.transform.position = new Vector3 (x, y, z);
	}

	/// <summary>
	/// Three-effect chain: effects appear at 0, 0.3 and 0.6 seconds, then hit_ren goes back to 0.
	/// Chains that overlap share the counter.
	/// </summary>
	public void hit_ren_eff_start(){
		hit_eff_keisan (hit_s);
		Invoke ("hit_ren_eff_end", 0.3f);
	}

	public void hit_ren_eff_end(){
		hit_ren = hit_ren + 1;
		if (hit_ren < 3) {
			hit_ren_eff_start ();
		} else {
			hit_ren = 0;
		}
	}

	void hit_eff_keisan(GameObject hit_obj){
		float x = eff_pos.transform.position.x;
		float y = eff_pos.transform.position.y;
		float z = eff_pos.transform.position.z;
		eff_pos_i = Instantiate (hit_obj) as GameObject;
		eff_pos_i.transform.position = new Vector3 (x, y, z);
	}
	void j_rock(){
		jump_end_rock = false;
	}
	void kougeki_tyuu_st(){
		atz_mot_f = true;
	}
	void kougeki_tyuu_end(){
		atz_mot_f = false;
	}
	private void at_end(){
		atz01hit.SetActive (false);
		atz01mhit.SetActive (false);
		atz01lhit.SetActive (false);
	}
	/// <summary>
	/// The effect is parented to this enemy so it moves with it.
	/// </summary>
	private void at_debu_kai_tru(){
		float x = eff_pos.transform.position.x;
		float y = eff_pos.transform.position.y;
		float z = eff_pos.transform.position.z;
		eff_pos_i = Instantiate (debu_kaihi_col) as GameObject;
		eff_pos_i.transform.position = new Vector3 (x, y, z);
		eff_pos_i.transform.parent = this.transform;
	}

	private void at_hit_totu_false(){
		totu_col.SetActive (false);
	}

	private void at_hit_s(){
		atz01hit.SetActive (true);
	}
	private void at_hit_m(){
		atz01mhit.SetActive (true);
	}
	private void at_hit_l(){
		atz01lhit.SetActive (true);
	}
	private void at_hit_totu(){
		totu_col.SetActive (true);
	}
	private void no_att(){
		no_attack = false;
	}
	private void atz_rot_start(){
		atz_tyuu_kaiten = true;
	}
	private void atz_rot_end(){
		atz_tyuu_kaiten = false;
	}

	void kyoro_f_f(){
		anim.SetBool ("kyoro_f", false);
	}

	void kyoro_f_f2(){
		anim.SetBool ("kyoro_f2", false);
	}

	void fw_end()	{
	}

	/// <summary>
	/// Pulses dm3end for 0.05 seconds to leave the dm3 motion.
	/// </summary>
	public void dm3kaihou(){
		anim.SetBool ("dm3end", true);
		Invoke ("dm3kaihou_hoken", 0.05f);
	}

	private void dm3kaihou_hoken(){
		anim.SetBool ("dm3end", false);
	}

	/// <summary>
	/// Delayed laser damage. sp_shibou stays set only if this hit kills, so des counts the kill as
	/// a laser kill. Types 0, 1 and 3 use hutobitotu2, and sp_meire resumes after 2 seconds.
	/// </summary>
	private void dmspkaihou(){
		life = life - ochi_follow.ochi_kougeki;
		life_bar_keisan ();
		sp_shibou = true;
		hit_l_eff_start ();
		if (life <= 0) {
			if (!shibou) {
				shibou = true;
				if (Vector3.Angle (ochi.transform.position - transform.position, transform.forward) <= s_angle) {
					damege_houkou = false;
				} else {
					damege_houkou = true;
				}
				hit_l_eff_start ();
				ochi_follow.zako_target = null;
				transform.name = "dead";
				Invoke ("des", 0f);
			}
		} else {
			
			if (sp_shibou) {
				sp_shibou = false;
			}

			if (zako_typ == 0 || zako_typ == 1 || zako_typ == 3) {
				anim.SetBool ("hutobitotu2", true);
			} else {
				anim.SetBool ("hutobitotu", true);
			}
			Invoke ("sp_meire", 2f);

			if (Vector3.Angle (ochi.transform.position - transform.position, transform.forward) <= s_angle) {
				damege = true;
			} else {
				damege_b = true;
			}
					Invoke ("dm_kaihou", 0.4f);	

		}
	}

	/// <summary>
	/// Ends the laser lock: attacks again inside the stop distance, otherwise leaves the attack
	/// loop.
	/// </summary>
	private void sp_meire(){
		sp_dm = false;
		if (ran_stop > dis_ochi) {
			ran_koudou ();
		} else {
			atk_area = false;
		}
	}

	void stop_m(){
		GetComponent<Rigidbody>().velocity = Vector3.zero;
	}

	/// <summary>
	/// Both calls run only when the agent's path is not invalid.
	/// </summary>
	public void navi_stop(){
		if (agent.pathStatus != NavMeshPathStatus.PathInvalid) {
			agent.velocity = Vector3.zero;
			agent.Stop ();
		}
	}

	private void sp_dm_f(){
		sp_dm = false;
	}

	private void navi_re(){
		if (agent.pathStatus != NavMeshPathStatus.PathInvalid) {
			agent.Resume ();
		}
	}

	private void ikari_eff_tru(){
		ikari_eff.SetActive (true);
	}

	private void totu_eff_t(){
		totu_eff.SetActive (true);
	}

	private void toru_eff_f(){
		totu_eff.SetActive (false);
	}

	private void tail_r_start(){
		Trail_r.Activate ();
	}
	private void tail_l_start(){
		Trail_l.Activate ();
	}
	private void tail_r_end(){
		Trail_r.Deactivate ();
	}
	private void tail_l_end(){
		Trail_l.Deactivate ();
	}
	private void tail_r_des(){
		Trail_r.dest ();
	}
	private void tail_l_des(){
		Trail_l.dest ();
	}

	public void ochi_rock_kaijyo(){
		ochi_follow.start_ensyutu ();
	}

	private void kaen_cansel(){
		Destroy (hammer_eff_i);
	}

	private void ochi_hp_t(){
		hp_obj.SetActive (true);
	}

	private void atk_area_f(){
		atk_area = false;
	}

	private void idou_kaihou(){
	}

	/// <summary>
	/// Cancels pending ran_koudou and idou_owari calls but not idou_owari2, so a running sidestep
	/// still stops on its own timer.
	/// </summary>
	private void ran_koudou_reset_set(){
		run_koudou_tyuu = false;
		CancelInvoke ("ran_koudou");
		CancelInvoke ("idou_owari");

	}

	private void next_koudou(){
		ran_koudou ();
	}
}
