/*
 * Keeps game-wide state in public fields on one object that survives scene loads: score, character
 * level, tutorial and sound flags, item counts and positions, per-stage counters, and attack
 * values with their enemy caps. Other scripts find it through the "score" object and read or write
 * these fields directly. Awake uses the PlayerPrefs key "st_start01" to decide between two paths.
 * On a first launch it writes the current field values as stored defaults, and on later launches
 * it loads them back. After that, any duplicate instance removes its own component. Start derives
 * the enemy caps from the attack values, and resuming from a pause either clears pending flags or
 * shows an interstitial ad.
 */
using UnityEngine;
using System;

//*そのゲームにおいて一定の情報を有する
//シーンを移動しても再生成しないクラスは、このオブジェクトに追加してください。
//Android・iOSの場合の削除処理など



public class score_total : SingletonMonoBehaviour <score_total>
{
	//シーン間の協力必要のないオブジェクトに対して
	//一度きりなら行う必要はありません
	//シーンを超えて使い回すかで判断してください

	public int score_point;
	public int chara_lv;
	public bool lv_f;
	//何回スタートしたか//
	public int st_start01;
	//たてぼうモード//
	public bool rock_b;

	/// <summary>
	/// Tutorial values, saved on first launch and loaded on later launches under keys matching the
	/// field names.
	/// </summary>
	public int tuto_a;

	public int tuto_f;

	public int tuto_c;

	public int tuto_s;

	/// <summary>
	/// 0 means sound on and 1 means off; sound_onoff turns this into AudioListener volume 1 or 0,
	/// and sound_h_onof flips it and saves it.
	/// </summary>
	public int sound_sw;

	public bool sound_f;
	//選択した髪//
	public int Serecthair;
	//選択したステージ//
	public int SerectStage;
	public bool charahenkou;
	public bool hairhenkou_up;
	public bool hairhenkou_down;
	public bool charahenkou_ui;
	public bool help;
	public  int r_in;//リロードした数//
	/// <summary>
	/// Found in Start on this same GameObject and used only when the app resumes from a pause.
	/// </summary>
	GoogleMobileAdsDemoScript  GoogleMobileAdsDemoScript;
	public int model_count;
	public bool lv_rock;
	public bool obj_camera_state;

	//取立取得//
	public bool takara_open;
	//立山宝取得//
	public int item_mode;



	public int faze;
	public int item_f2;
	public int item_f3;
	public int item_f4;
	public int item_f5;
	public int item_f6;
	public int item_f7;
	public int item_f8;
	/// <summary>
	/// Of the item counts, only item_f1 has a nonzero initializer. Unless changed in the Inspector,
	/// a first launch therefore stores 1 for item 1 and 0 for the other items.
	/// </summary>
	public int item_f1 = 1;

	/// <summary>
	/// A first launch always stores zero vectors for these keys, whatever the fields hold. Later
	/// launches load them through PlayerPrefsX.
	/// </summary>
	public Vector3 item_fv1;
	public Vector3 item_fv2;
	public Vector3 item_fv3;
	public Vector3 item_fv4;
	public Vector3 item_fv5;
	public Vector3 item_fv6;
	public Vector3 item_fv7;
	public Vector3 item_fv8;
	public bool item5use;

	/// <summary>
	/// Float thresholds that Awake neither saves nor loads. They keep their initializer or
	/// Inspector values on every launch.
	/// </summary>
	public float onlv0 = 1000f;
	public float onlv1 = 6000f;
	public float onlv2 = 12000f;
	public float onlv3 = 20000f;
	public float onlv4 = 30000f;
	public float onlv5 = 40000f;
	public float onlv6 = 50000f;
	public float onlv7 = 60000f;
	public float onlv8 = 70000f;

	/// <summary>
	/// Integer thresholds that Awake saves and loads. nlv0 starts at 1800 while the matching float
	/// onlv0 starts at 1000.
	/// </summary>
	public int nlv0 = 1800;
	public int nlv1 = 6000;
	public int nlv2 = 12000;
	public int nlv3 = 20000;
	public int nlv4 = 30000;
	public int nlv5 = 40000;
	public int nlv6 = 50000;
	public int nlv7 = 60000;
	public int nlv8 = 70000;
	public string road_sean;

	//進軍の攻撃力//


	public int hou1 = 300;

	public int hou2 = 500;

	public int hou3 = 700;

	public int hou4 = 1200;

	public int hou5 =1500;

	public int hou6 = 2000;

	public int hou7 = 2500;


	public int st_lv2;
	public int st_lv3;
	public int st_lv4;
	public int st_lv5;
	public int st_lv6;
	public int st_lv7;
	public int st_ieyasu;

	public bool st_tuto;

	//それぞれに置く敵の最大値//
	//*******************************************************//
	public int hou1_2;
	public int hou1_3;

	public int hou2_2;
	public int hou2_3;

	public int hou3_2;
	public int hou3_3;

	public int hou4_2;
	public int hou4_3;

	public int hou5_2;
	public int hou5_3;

	public int hou6_2;
	public int hou6_3;
	
	public int hou7_2;
	public int hou7_3;
	//*******************************************************//

	//落ち戦の総数//
	//////////////////////////////////////
	public int st_1_1;
	public int st_1_2;
	public int st_1_3;
	public int st_1_4;

	public int st_2_1;
	public int st_2_2;
	public int st_2_3;
	public int st_2_4;
	public int st_2_5;


	public int st_3_1;
	public int st_3_2;
	public int st_3_3;
	public int st_3_4;
	public int st_3_5;
	public int st_3_6;

	public int st_4_1;
	public int st_4_2;
	public int st_4_3;
	public int st_4_4;
	public int st_4_5;
	public int st_4_6;
	public int st_4_7;

	public int st_5_1;
	public int st_5_2;
	public int st_5_3;
	public int st_5_4;
	public int st_5_5;
	public int st_5_6;
	public int st_5_7;
	public int st_5_8;

	public int st_6_1;
	public int st_6_2;
	public int st_6_3;
	public int st_6_4;
	public int st_6_5;
	public int st_6_6;
	public int st_6_7;
	public int st_6_8;

	public int st_7_1;
	public int st_7_2;
	public int st_7_3;
	public int st_7_4;
	public int st_7_5;
	public int st_7_6;
	public int st_7_7;
	public int st_7_8;

	public int st_ieyasu_0;
	//////////////////////////////////////
	//何ステージ目か//
	public int st_lv;

	//落ち戦の攻撃力
	public int bou_damege;

	//プレイするシーン、何をやるか。
	public int quest_type;
	//落ちの勝ち負け
	public int ste;
	//合戦の合計時刻
	public TimeSpan ts;
	//倒した刀の数
	public int tou_k;
	//特殊な刀を倒した数//
	public int sp_tou_k;
	//倒したワカメの数//
	public int wakame_kazu;
	//倒した一揆衆の数//
	public int ikumou_kazu;
	//お千代が受けた攻撃
	public float ochi_damege;
	//お千代HPパーセント
	public float ochi_hp;
	//モーション終了
	public bool obj_mot_end;
	//スクリーンショットを封じる//
	public bool cap;
	public int koukoku_i;
	public int all_cler = 0;
	//タップ終了封じ込め//
	public bool tap_action;



	public void Awake ()
	{
		// PlayerPrefs.GetInt returns 0 for a key that was never set, which is how a first launch
		// is detected.
		st_start01 = PlayerPrefs.GetInt("st_start01");
		//初回起動だった時//
		if (st_start01 == 0){
			//モード画面の飛ばし処理数値変更//
			st_start01 = 1;
			// On this path, the values the fields already hold (initializers or Inspector values)
			// become the stored values, so changing a field default changes what new installs
			// start with.
			PlayerPrefs.SetInt ("all_cler",all_cler);
			PlayerPrefs.SetInt ("Serecthair",Serecthair);

			PlayerPrefs.SetInt ("st_start01",st_start01);
			//スコアポイントの保存//
			PlayerPrefs.SetInt ("score_point",score_point);
			PlayerPrefs.SetInt ("chara_lv",chara_lv);
			PlayerPrefs.SetInt ("nlv0",nlv0);
			PlayerPrefs.SetInt ("nlv1",nlv1);
			PlayerPrefs.SetInt ("nlv2",nlv2);
			PlayerPrefs.SetInt ("nlv3",nlv3);
			PlayerPrefs.SetInt ("nlv4",nlv4);
			PlayerPrefs.SetInt ("nlv5",nlv5);
			PlayerPrefs.SetInt ("nlv6",nlv6);
			PlayerPrefs.SetInt ("nlv7",nlv7);
			PlayerPrefs.SetInt ("nlv8",nlv8);

			PlayerPrefs.SetInt ("tuto_a",tuto_a);
			PlayerPrefs.SetInt ("tuto_f",tuto_f);
			PlayerPrefs.SetInt ("tuto_c",tuto_c);
			PlayerPrefs.SetInt ("tuto_s",tuto_s);
			PlayerPrefs.SetInt ("sound_sw",sound_sw);
			PlayerPrefs.SetInt ("r_in",r_in);

			PlayerPrefs.SetInt ("item_f1",item_f1);
			PlayerPrefs.SetInt ("item_f2",item_f2);
			PlayerPrefs.SetInt ("item_f3",item_f3);
			PlayerPrefs.SetInt ("item_f4",item_f4);
			PlayerPrefs.SetInt ("item_f5",item_f5);
			PlayerPrefs.SetInt ("item_f6",item_f6);
			PlayerPrefs.SetInt ("item_f7",item_f7);
			PlayerPrefs.SetInt ("item_f8",item_f8);
			PlayerPrefs.SetInt ("st_lv2",st_lv2);
			PlayerPrefs.SetInt ("st_lv3",st_lv3);
			PlayerPrefs.SetInt ("st_lv4",st_lv4);
			PlayerPrefs.SetInt ("st_lv5",st_lv5);
			PlayerPrefs.SetInt ("st_lv6",st_lv6);
			PlayerPrefs.SetInt ("st_lv7",st_lv7);
			PlayerPrefs.SetInt ("st_ieyasu",st_ieyasu);
//*******************************************************//
			PlayerPrefs.SetInt ("st_1_1",st_1_1);
			PlayerPrefs.SetInt ("st_1_2",st_1_2);
			PlayerPrefs.SetInt ("st_1_3",st_1_3);
			PlayerPrefs.SetInt ("st_1_4",st_1_4);
			
			PlayerPrefs.SetInt ("st_2_1",st_2_1);
			PlayerPrefs.SetInt ("st_2_2",st_2_2);
			PlayerPrefs.SetInt ("st_2_3",st_2_3);
			PlayerPrefs.SetInt ("st_2_4",st_2_4);
			PlayerPrefs.SetInt ("st_2_5",st_2_5);
			
			
			PlayerPrefs.SetInt ("st_3_1",st_3_1);
			PlayerPrefs.SetInt ("st_3_2",st_3_2);
			PlayerPrefs.SetInt ("st_3_3",st_3_3);
			PlayerPrefs.SetInt ("st_3_4",st_3_4);
			PlayerPrefs.SetInt ("st_3_5",st_3_5);
			PlayerPrefs.SetInt ("st_3_6",st_3_6);
			
			PlayerPrefs.SetInt ("st_4_1",st_4_1);
			PlayerPrefs.SetInt ("st_4_2",st_4_2);
			PlayerPrefs.SetInt ("st_4_3",st_4_3);
			PlayerPrefs.SetInt ("st_4_4",st_4_4);
			PlayerPrefs.SetInt ("st_4_5",st_4_5);
			PlayerPrefs.SetInt ("st_4_6",st_4_6);
			PlayerPrefs.SetInt ("st_4_7",st_4_7);
			
			PlayerPrefs.SetInt ("st_5_1",st_5_1);
			PlayerPrefs.SetInt ("st_5_2",st_5_2);
			PlayerPrefs.SetInt ("st_5_3",st_5_3);
			PlayerPrefs.SetInt ("st_5_4",st_5_4);
			PlayerPrefs.SetInt ("st_5_5",st_5_5);
			PlayerPrefs.SetInt ("st_5_6",st_5_6);
			PlayerPrefs.SetInt ("st_5_7",st_5_7);
			PlayerPrefs.SetInt ("st_5_8",st_5_8);
			
			PlayerPrefs.SetInt ("st_6_1",st_6_1);
			PlayerPrefs.SetInt ("st_6_2",st_6_2);
			PlayerPrefs.SetInt ("st_6_3",st_6_3);
			PlayerPrefs.SetInt ("st_6_4",st_6_4);
			PlayerPrefs.SetInt ("st_6_5",st_6_5);
			PlayerPrefs.SetInt ("st_6_6",st_6_6);
			PlayerPrefs.SetInt ("st_6_7",st_6_7);
			PlayerPrefs.SetInt ("st_6_8",st_6_8);
			
			PlayerPrefs.SetInt ("st_7_1",st_7_1);
			PlayerPrefs.SetInt ("st_7_2",st_7_2);
			PlayerPrefs.SetInt ("st_7_3",st_7_3);
			PlayerPrefs.SetInt ("st_7_4",st_7_4);
			PlayerPrefs.SetInt ("st_7_5",st_7_5);
			PlayerPrefs.SetInt ("st_7_6",st_7_6);
			PlayerPrefs.SetInt ("st_7_7",st_7_7);
			PlayerPrefs.SetInt ("st_7_8",st_7_8);
			PlayerPrefs.SetInt ("st_ieyasu_0",st_ieyasu_0);
			PlayerPrefsX.SetVector3("item_fv1", new Vector3(0,0,0));
			PlayerPrefsX.SetVector3("item_fv2", new Vector3(0,0,0));
			PlayerPrefsX.SetVector3("item_fv3", new Vector3(0,0,0));
			PlayerPrefsX.SetVector3("item_fv4", new Vector3(0,0,0));
			PlayerPrefsX.SetVector3("item_fv5", new Vector3(0,0,0));
			PlayerPrefsX.SetVector3("item_fv6", new Vector3(0,0,0));
			PlayerPrefsX.SetVector3("item_fv7", new Vector3(0,0,0));
			PlayerPrefsX.SetVector3("item_fv8", new Vector3(0,0,0));

		}
		else if(st_start01 == 1)//2回目以降の起動だった時//
		{
			// Set only in memory. Nothing here writes 2 back to the key, which stays at 1, so
			// every later launch takes this load path again.
			st_start01 = 2;
			score_point = PlayerPrefs.GetInt("score_point");
			chara_lv = PlayerPrefs.GetInt("chara_lv");
			Serecthair = PlayerPrefs.GetInt ("Serecthair");
			all_cler = PlayerPrefs.GetInt ("all_cler");
			nlv0 = PlayerPrefs.GetInt("nlv0");
			nlv1 = PlayerPrefs.GetInt("nlv1");
			nlv2 = PlayerPrefs.GetInt("nlv2");
			nlv3 = PlayerPrefs.GetInt("nlv3");
			nlv4 = PlayerPrefs.GetInt("nlv4");
			nlv5 = PlayerPrefs.GetInt("nlv5");
			nlv6 = PlayerPrefs.GetInt("nlv6");
			nlv7 = PlayerPrefs.GetInt("nlv7");
			nlv8 = PlayerPrefs.GetInt("nlv8");
			
			tuto_a = PlayerPrefs.GetInt("tuto_a");
			tuto_f = PlayerPrefs.GetInt("tuto_f");
			tuto_c = PlayerPrefs.GetInt("tuto_c");
			tuto_s = PlayerPrefs.GetInt("tuto_s");
			sound_sw = PlayerPrefs.GetInt("sound_sw");
			// The first-launch path does not write this key, so it loads as 0 unless it has been
			// stored since.
			SerectStage = PlayerPrefs.GetInt ("SerectStage");
			r_in = PlayerPrefs.GetInt ("r_in");
			//落ち狩りアイテム所持//
			item_f1 = PlayerPrefs.GetInt("item_f1");
			item_f2 = PlayerPrefs.GetInt("item_f2");
			item_f3 = PlayerPrefs.GetInt("item_f3");
			item_f4 = PlayerPrefs.GetInt("item_f4");
			item_f5 = PlayerPrefs.GetInt("item_f5");
			item_f6 = PlayerPrefs.GetInt("item_f6");
			item_f7 = PlayerPrefs.GetInt("item_f7");
			item_f8 = PlayerPrefs.GetInt("item_f8");
			
			st_lv2 = PlayerPrefs.GetInt("st_lv2");
			st_lv3 = PlayerPrefs.GetInt("st_lv3");
			st_lv4 = PlayerPrefs.GetInt("st_lv4");
			st_lv5 = PlayerPrefs.GetInt("st_lv5");
			st_lv6 = PlayerPrefs.GetInt("st_lv6");
			st_lv7 = PlayerPrefs.GetInt("st_lv7");
			st_ieyasu = PlayerPrefs.GetInt("st_ieyasu");
//*******************************************************//
			st_1_1 = PlayerPrefs.GetInt("st_1_1");
			st_1_2 = PlayerPrefs.GetInt("st_1_2");
			st_1_3 = PlayerPrefs.GetInt("st_1_3");
			st_1_4 = PlayerPrefs.GetInt("st_1_4");
			
			st_2_1 = PlayerPrefs.GetInt("st_2_1");
			st_2_2 = PlayerPrefs.GetInt("st_2_2");
			st_2_3 = PlayerPrefs.GetInt("st_2_3");
			st_2_4 = PlayerPrefs.GetInt("st_2_4");
			st_2_5 = PlayerPrefs.GetInt("st_2_5");
			
			
			st_3_1 = PlayerPrefs.GetInt("st_3_1");
			st_3_2 = PlayerPrefs.GetInt("st_3_2");
			st_3_3 = PlayerPrefs.GetInt("st_3_3");
			st_3_4 = PlayerPrefs.GetInt("st_3_4");
			st_3_5 = PlayerPrefs.GetInt("st_3_5");
			st_3_6 = PlayerPrefs.GetInt("st_3_6");
			
			st_4_1 = PlayerPrefs.GetInt("st_4_1");
			st_4_2 = PlayerPrefs.GetInt("st_4_2");
			st_4_3 = PlayerPrefs.GetInt("st_4_3");
			st_4_4 = PlayerPrefs.GetInt("st_4_4");
			st_4_5 = PlayerPrefs.GetInt("st_4_5");
			st_4_6 = PlayerPrefs.GetInt("st_4_6");
			st_4_7 = PlayerPrefs.GetInt("st_4_7");
			
			st_5_1 = PlayerPrefs.GetInt("st_5_1");
			st_5_2 = PlayerPrefs.GetInt("st_5_2");
			st_5_3 = PlayerPrefs.GetInt("st_5_3");
			st_5_4 = PlayerPrefs.GetInt("st_5_4");
			st_5_5 = PlayerPrefs.GetInt("st_5_5");
			st_5_6 = PlayerPrefs.GetInt("st_5_6");
			st_5_7 = PlayerPrefs.GetInt("st_5_7");
			st_5_8 = PlayerPrefs.GetInt("st_5_8");
			
			st_6_1 = PlayerPrefs.GetInt("st_6_1");
			st_6_2 = PlayerPrefs.GetInt("st_6_2");
			st_6_3 = PlayerPrefs.GetInt("st_6_3");
			st_6_4 = PlayerPrefs.GetInt("st_6_4");
			st_6_5 = PlayerPrefs.GetInt("st_6_5");
			st_6_6 = PlayerPrefs.GetInt("st_6_6");
			st_6_7 = PlayerPrefs.GetInt("st_6_7");
			st_6_8 = PlayerPrefs.GetInt("st_6_8");
			
			st_7_1 = PlayerPrefs.GetInt("st_7_1");
			st_7_2 = PlayerPrefs.GetInt("st_7_2");
			st_7_3 = PlayerPrefs.GetInt("st_7_3");
			st_7_4 = PlayerPrefs.GetInt("st_7_4");
			st_7_5 = PlayerPrefs.GetInt("st_7_5");
			st_7_6 = PlayerPrefs.GetInt("st_7_6");
			st_7_7 = PlayerPrefs.GetInt("st_7_7");
			st_7_8 = PlayerPrefs.GetInt("st_7_8");
			st_ieyasu_0 = PlayerPrefs.GetInt("st_ieyasu_0");
			item_fv1 = PlayerPrefsX.GetVector3("item_fv1");
			item_fv2 = PlayerPrefsX.GetVector3("item_fv2");
			item_fv3 = PlayerPrefsX.GetVector3("item_fv3");
			item_fv4 = PlayerPrefsX.GetVector3("item_fv4");
			item_fv5 = PlayerPrefsX.GetVector3("item_fv5");
			item_fv6 = PlayerPrefsX.GetVector3("item_fv6");
			item_fv7 = PlayerPrefsX.GetVector3("item_fv7");
			item_fv8 = PlayerPrefsX.GetVector3("item_fv8");

		}

		// This check runs after the save or load above, so a duplicate instance still reads or
		// writes PlayerPrefs before removing itself. Destroy(this) removes only this component,
		// not its GameObject.
		if (this != SingletonMonoBehaviour<score_total>.Instance) {
			Destroy( this );
			return;
		}
		// Keeps the first instance's GameObject alive across scene changes, so scripts that find
		// "score" in a later scene still see the same values.
		DontDestroyOnLoad( gameObject );
	}
	/// <summary>
	/// Runs once, because the surviving object is never reloaded. The caps below are therefore
	/// computed once from whatever the hou values hold at that moment.
	/// </summary>
	void Start () {
		//クラスを取得//
		GoogleMobileAdsDemoScript = transform.GetComponent<GoogleMobileAdsDemoScript>();
		//　敵の数値合わせ//
		hou1_2 = hou1 -100;
		hou1_3 = hou1 -200;
		//********************//
		hou2_2 = hou2 -100;
		hou2_3 = hou2 -200;
		//********************//
		hou3_2 = hou3 -200;
		hou3_3 = hou3 -300;
		//********************//
		hou4_2 = hou4 -300;
		hou4_3 = hou4 -500;
		//********************//
		hou5_2 = hou5 -300;
		hou5_3 = hou5 -500;
		//********************//
		hou6_2 = hou6 -300;
		hou6_3 = hou6 -500;
		//********************//
		hou7_2 = hou7 -300;
		hou7_3 = hou7 -500;
	}

	//これから剣とボタンが触れることはなくなるので触れていましたの
	//リセットをする//
	public void main_reset(){
		//0.4秒後にメイレイ出す//
		Invoke("main_reset_meirei",0.4f);
	}
	//上で言ってたリセット処理//
	private void main_reset_meirei(){
		print ("haixtuta");
		// Reached only through Invoke by its method name, 0.4 seconds after main_reset, so
		// renaming this method breaks the call without any compile error.
		item_mode = 0;
		takara_open = false;
	}

	public void item_mo(){
		// Invoke calls the method by name, so item_mo2 must keep that name. obj_mot_end is cleared
		// one second after this call.
		Invoke("item_mo2",1.0f);
	}
	
	private void item_mo2(){
		obj_mot_end = false;
	}

	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Unity passes false here when the app returns to the foreground, and only that branch does
	/// any work.
	/// </summary>
	void OnApplicationPause(bool pauseStatus) {
		//画面が間違ってキャプチャされないように//
		if(pauseStatus) {
			// ここにポーズ中の処理を
			//pauseStatus = true でポーズ状態
		}
		else {
			// ここにポーズ解除でゲームが再開された時の処理を
			//pauseStatus = false でポーズからの復帰
			if(cap){
				// Any screenshot block left set from before the pause is lifted on resume.
				cap = false;
			}
			// tap_action works as a one-time skip: if set, it is consumed and no ad shows on this
			// resume. Otherwise the interstitial is shown through the component found in Start.
			if(tap_action){
				tap_action = false;
			}else{
				GoogleMobileAdsDemoScript.ShowInterstitial();
			}
		}
	}
}
