/*
 * Shows a stage's result: it sets up the on-screen panel for the quest type and the stage name,
 * rates the run into one of three star levels, counts the earned points up on screen, then opens
 * the result panel. hoshi_kadou picks thresholds by st_lv, shows them through h_kijyun and calls
 * zenmetu, stels_m, bouei or datou. Each of these calls a *_meirei method, which saves the stage's
 * star value to PlayerPrefs and sets the points target kakutoku_o, then runs hoshi_kensaku to
 * check for an all-clear. hoshi_hyouka starts the count, and Update grows the points until they
 * pass the target, saves the total, and either shows a prize or calls resu. Game state is read
 * from and written back to the score_total component on the object named "score", so the rating
 * must run before hoshi_hyouka; otherwise kakutoku_o is still 0 and the count clamps to 0 on its
 * first positive frame.
 */
using UnityEngine;
using System;
using Tapjoy;

public class ochi_hoshi : MonoBehaviour {
	
	/// <summary>
	/// Shared game state for the whole scene: stage number, quest type, run results, per-stage star
	/// values and unlock flags. It is looked up by name in Start, so every other method depends on
	/// Start having run.
	/// </summary>
	private score_total score_t;
	public GameObject stage_n;
	/// <summary>
	/// Star images: the best rating turns on hoshi3_o, the middle one hoshi2_o and the lowest
	/// hoshi1_o.
	/// </summary>
	public GameObject hoshi1_o;
	public GameObject hoshi2_o;
	public GameObject hoshi3_o;
	public GameObject tou;
	public GameObject ochi_timer;
	public GameObject ochi_kakutoku;
	public GameObject ochi_wakame;
	public GameObject ochi_hijiki;
	public GameObject ochi_hp;
	public GameObject ochi_razer;
	public GameObject ikumou_s;
	public GameObject ochi_score;
	public GameObject ok_result;
	public GameObject c_time;
	public GameObject toubatu;
	
	public GameObject i_t_damege;
	public GameObject i_t_damege_t;
	public GameObject stels;
	public GameObject stels_t;

	public GameObject ochi_wakame_t;
	public GameObject ochi_hijiki_t;
	public GameObject ikumou_s_t;
	public GameObject ochi_hp_t;
	public GameObject ochi_razer_t;

	public GameObject prise1;
	public GameObject prise2;
	public GameObject prise3;
	public GameObject prise4;
	public GameObject prise5;
	public GameObject prise6;
	public GameObject prise7;
	public GameObject ieyasu_ui;
	public GameObject all_hoshi_ui;

	/// <summary>
	/// Four threshold panels, each a container plus three labels; h_kijyun turns one on. stt0
	/// serves the time-rated stages, stt1 the damage-rated ones, and stt3 and stt4 the count-rated
	/// ones.
	/// </summary>
	public GameObject stt0;
	public GameObject stt0_1;
	public GameObject stt0_2;
	public GameObject stt0_3;
	
	public GameObject stt1;
	public GameObject stt1_1;
	public GameObject stt1_2;
	public GameObject stt1_3;

	public GameObject stt3;
	public GameObject stt3_1;
	public GameObject stt3_2;
	public GameObject stt3_3;

	public GameObject stt4;
	public GameObject stt4_1;
	public GameObject stt4_2;
	public GameObject stt4_3;
	
	/// <summary>
	/// Points counted per second of wall-clock time while the award is counting up.
	/// </summary>
	float r_time = 1000;   
	/// <summary>
	/// Speed multiplier for the count; Update raises it to 100 while the mouse button is held, and
	/// nothing resets it afterwards.
	/// </summary>
	float r_time2 = 1;

	public GameObject se1;
	private GameObject se1_i;
	public GameObject se0;
	private GameObject se0_i;
	public GameObject se2;
	private GameObject se2_i;

	/// <summary>
	/// Makes sure the counting sound is spawned only once per count.
	/// </summary>
	private bool se_ons;
	/// <summary>
	/// Set when a prize branch has already destroyed the counting sound, so resu does not destroy
	/// it again.
	/// </summary>
	private bool prise_Se;
	/// <summary>
	/// Which prize the finished stage may unlock, 0 for none. hoshi_kadou sets it to 1 through 7 on
	/// the last stage of worlds 1 through 7.
	/// </summary>
	private int prise_f;
	
	private bool hoshi_h1;
	private bool hoshi_h2;
	private bool hoshi_h3;

	System.TimeSpan ts1;
	System.TimeSpan ts2;

	UILabel tou_label;
	UILabel time_label;
	UILabel kakutoku_label;
	UILabel score_label;
	UILabel stage_label;
	UILabel bou_label;
	UILabel ste_label;
	UILabel wakame_label;
	UILabel ikumou_label;
	UILabel ochi_hp_label;
	UILabel ochi_razer_label;
	UILabel hijiki_label;
	UILabel stt_1;
	UILabel stt_2;
	UILabel stt_3;

	/// <summary>
	/// Points shown so far in the count; it is derived from elapsed time and clamped to kakutoku_o
	/// at the end.
	/// </summary>
	int kakutoku_p;
	/// <summary>
	/// Points the rating awards, which is the count's target; it is set by whichever *_meirei
	/// method hoshi_kadou reaches.
	/// </summary>
	int kakutoku_o;
	/// <summary>
	/// True from hoshi_hyouka until the count reaches its target; Update does nothing with the
	/// score while it is false.
	/// </summary>
	bool kakutoku_keisan;
	public double second;
	float cas_fl;
	float cas_in_sc;
	int cas_in_sc2;
	/// <summary>
	/// Wall-clock start of the count. DateTime.Now is used rather than frame time, so the count
	/// keeps running even if Time.timeScale is 0.
	/// </summary>
	public System.DateTime startTime;
	bool ochi_score_f;

	int score_goukei;
	string stage_st;

	/// <summary>
	/// Chooses the heads-up items for score_t.quest_type, fills their labels from the run's
	/// results, and writes the stage name. A quest type outside 0 to 9 leaves the panel's items as
	/// they are in the scene and sets no quest label.
	/// </summary>
	void Start() {
	
		score_t = GameObject.Find("score").GetComponent<score_total>();
		// Types 0, 2 and 5 rate by clear time, so only the timer is shown.
		if (score_t.quest_type == 0 || score_t.quest_type == 5)
		{
			ui_hyouji(true,false,false,false,false,false,false,false,false);
			time_label = ochi_timer.transform.GetComponent<UILabel>();
			// Formats the time as m:ss; for example, 75 seconds gives "1:15". TimeSpan.Minutes is
			// the 0 to 59 minutes part, so any whole hours are not shown.
			time_label.text = string.Format("{0}:{1:D2}", score_t.ts.Minutes, score_t.ts.Seconds);
		}
		else if (score_t.quest_type == 1)
		{
			ui_hyouji(false,false,true,false,false,false,false,false,false);
			bou_label = i_t_damege_t.GetComponent <UILabel>();
			bou_label.text = score_t.bou_damege.ToString();
		}
		else if (score_t.quest_type == 2)
		{
			ui_hyouji(true,false,false,false,false,false,false,false,false);
			time_label = ochi_timer.transform.GetComponent<UILabel>();
			time_label.text = string.Format("{0}:{1:D2}", score_t.ts.Minutes, score_t.ts.Seconds);
		}
		else if (score_t.quest_type == 3)
		{
			ui_hyouji(false,false,false,false,true,false,false,false,false);
			wakame_label = ochi_wakame_t.transform.GetComponent <UILabel>();
			wakame_label.text = score_t.wakame_kazu.ToString();
		}
		else if (score_t.quest_type == 4)
		{
			ui_hyouji(false,true,false,false,false,false,false,false,false);
			tou_label = tou.transform.GetComponent <UILabel>();
			tou_label.text = score_t.tou_k.ToString();
		}
		else if (score_t.quest_type == 6)
		{
			ui_hyouji(false,false,false,false,false,true,false,false,false);
			tou_label = tou.transform.GetComponent <UILabel>();
			tou_label.text = score_t.tou_k.ToString();
			ochi_hp_label = ochi_hp_t.transform.GetComponent <UILabel>();
			ochi_hp_label.text = score_t.ochi_damege.ToString();
		}
		else if (score_t.quest_type == 7)
		{
			ui_hyouji(false,false,false,false,false,false,true,false,false);
			ochi_razer_label = ochi_razer_t.transform.GetComponent <UILabel>();
			ochi_razer_label.text = score_t.sp_tou_k.ToString();
		}
		else if (score_t.quest_type == 8)
		{
			ui_hyouji(false,false,false,false,false,false,false,false,true);
			ste_label = stels_t.transform.GetComponent <UILabel>();
			ste_label.text = score_t.ste.ToString();
			hijiki_label = ochi_hijiki_t.transform.GetComponent <UILabel>();
			hijiki_label.text = score_t.wakame_kazu.ToString();
		}
		else if (score_t.quest_type == 9)
		{
			ui_hyouji(false,false,true,false,false,false,false,false,false);
			ikumou_label = ikumou_s_t.transform.GetComponent <UILabel>();
			ikumou_label.text = score_t.ikumou_kazu.ToString();
			bou_label = i_t_damege_t.GetComponent <UILabel>();
			bou_label.text = score_t.bou_damege.ToString();
		}
		
		// These three labels exist for every quest type; Update writes the points and total into
		// the first two.
		kakutoku_label = ochi_kakutoku.transform.GetComponent <UILabel>();
		score_label = ochi_score.transform.GetComponent <UILabel>();
		stage_label = stage_n.transform.GetComponent <UILabel>();
		// Fills stage_st from st_lv; it must run before the label assignment below, which reads
		// stage_st.
		stage_number(score_t.st_lv);
		
		stage_label.text = stage_st;

	}

	/// <summary>
	/// Each flag shows or hides one result icon together with its number label; the time flag also
	/// toggles c_time. Every call in Start passes false for stels_c and iku_s.
	/// </summary>
	void ui_hyouji(bool time_c,bool tou_c,bool i_tank_c,bool stels_c,bool wakame_c,bool ochi_hpp,bool ochi_razerr,bool iku_s,bool hijiki_c){
		ochi_timer.SetActive(time_c);
		c_time.SetActive(time_c);
		toubatu.SetActive(tou_c);
		i_t_damege.SetActive(i_tank_c);
		i_t_damege_t.SetActive(i_tank_c);
		stels.SetActive(stels_c);
		stels_t.SetActive(stels_c);
		ochi_wakame.SetActive(wakame_c);
		ochi_wakame_t.SetActive(wakame_c);
		ochi_hijiki.SetActive(hijiki_c);
		ochi_hijiki_t.SetActive(hijiki_c);
		ochi_hp.SetActive(ochi_hpp);
		ochi_hp_t.SetActive(ochi_hpp);
		ochi_razer.SetActive(ochi_razerr);
		ochi_razer_t.SetActive(ochi_razerr);
		ikumou_s.SetActive(iku_s);
		ikumou_s_t.SetActive(iku_s);
	}

	/// <summary>
	/// Per frame, while counting: derives the shown points from elapsed time, updates the points
	/// and total labels, and once the target is passed clamps, saves and moves to the prize or the
	/// result screen.
	/// </summary>
	void Update() 
	{
		if(hoshi_h1 == true)
		{
			hoshi_h1 = false;
		}
		if(hoshi_h2 == true)
		{
			hoshi_h2 = false;
		}
		if(hoshi_h3 == true)
		{
			hoshi_h2 = false;
		}
		if(kakutoku_keisan == true)
		{
			// Example: 0.25 s after hoshi_hyouka at the normal speed gives 0.25 × 1000 × 1 = 250
			// points; after the mouse is held, 0.25 × 1000 × 100 = 25000.
			second = (System.DateTime.Now - startTime).TotalSeconds;
			cas_fl = (float)second;
			cas_in_sc = cas_fl*r_time*r_time2;
			cas_in_sc2 = (int)cas_in_sc;
			kakutoku_p = cas_in_sc2;
			kakutoku_label.text = kakutoku_p.ToString();
			// The total shown is the saved score plus the points counted so far; score_point
			// itself is changed only once, when the count ends.
			score_goukei = score_t.score_point + kakutoku_p;
			score_label.text = score_goukei.ToString();
			// Starts the counting sound on the first counting frame; resu or a prize branch
			// destroys it later.
			if(se_ons == false)
			{
				se_ons = true;
				hoshi_sound0();
			}
			// Ends the count on the first frame that passes the target. For example, with a
			// 50000-point award at 1000 points a second this happens after about 50 s, or about
			// 0.5 s while the mouse is held.
			if(kakutoku_p > kakutoku_o)
			{
				kakutoku_p = kakutoku_o;
				kakutoku_label.text = kakutoku_p.ToString();
				score_goukei = score_t.score_point + kakutoku_p;
				score_label.text = score_goukei.ToString();
				// Saves the new total both to PlayerPrefs and to score_t, then stops counting so
				// this block runs only once per count.
				PlayerPrefs.SetInt("score_point",score_goukei);
				score_t.score_point = score_goukei;
				kakutoku_keisan = false;
				// A prize is shown only when prise_f matches and its item flag is still 0.
				// Otherwise the final else calls resu at once, so replaying a world's last stage
				// does not grant the prize again.
				if(prise_f == 0)
				{
					resu();
				}
				else if(prise_f == 1 && score_t.item_f2 == 0)
				{
					// Grants prize 1 and saves its flag; after 2 s resu opens the result and ie_ui
					// unlocks the extra stage.
					score_t.item_f2 = 1;
					PlayerPrefs.SetInt("item_f2",1);
					prise_Se = true;
					Destroy(se0_i);
					prise1.SetActive(true);
					Invoke("resu",2f);
					Invoke("ie_ui",2f);
				}
				else if(prise_f == 2 && score_t.item_f3 == 0)
				{
					score_t.item_f3 = 1;
					PlayerPrefs.SetInt("item_f3",1);
					prise_Se = true;
					Destroy(se0_i);
					prise2.SetActive(true);
					Invoke("resu",0.5f);
				}
				else if(prise_f == 3 && score_t.item_f4 == 0)
				{
					score_t.item_f4 = 1;
					PlayerPrefs.SetInt("item_f4",1);
					prise_Se = true;
					Destroy(se0_i);
					prise3.SetActive(true);
					Invoke("resu",1f);
				}
				else if(prise_f == 4 && score_t.item_f5 == 0)
				{
					score_t.item_f5 = 1;
					PlayerPrefs.SetInt("item_f5",1);
					prise_Se = true;
					Destroy(se0_i);
					prise4.SetActive(true);
					Invoke("resu",1f);
				}
				else if(prise_f == 5 && score_t.item_f6 == 0)
				{
					score_t.item_f6 = 1;
					PlayerPrefs.SetInt("item_f6",1);
					prise_Se = true;
					Destroy(se0_i);
					prise5.SetActive(true);
					Invoke("resu",1f);
				}
				else if(prise_f == 6 && score_t.item_f7 == 0)
				{
					score_t.item_f7 = 1;
					PlayerPrefs.SetInt("item_f7",1);
					prise_Se = true;
					Destroy(se0_i);
					prise6.SetActive(true);
					Invoke("resu",1f);
				}
				else if(prise_f == 7 && score_t.item_f8 == 0)
				{
					score_t.item_f8 = 1;
					PlayerPrefs.SetInt("item_f8",1);
					prise_Se = true;
					Destroy(se0_i);
					prise7.SetActive(true);
					Invoke("resu",1f);
				}
				else
				{
					// Reached when prise_f names a prize already owned.
					resu();
				}
			}
			// Holding the primary mouse button speeds the count up 100-fold for the rest of this
			// count.
			if (Input.GetKey(KeyCode.Mouse0) && kakutoku_keisan == true)
			{
	        	r_time2 = 100;
	    	}
		}
	}

	/// <summary>
	/// Unlocks the extra stage (st_ieyasu) in memory and in PlayerPrefs and shows its notice; it is
	/// called by Invoke 2 s after prize 1 appears.
	/// </summary>
	void ie_ui(){
		score_t.st_ieyasu = 1;
		PlayerPrefs.SetInt("st_ieyasu",1);
		ieyasu_ui.SetActive(true);
	}

	/// <summary>
	/// Shows the all-clear notice; hoshi_kensaku schedules it by Invoke.
	/// </summary>
	void all_ho_ui(){
		all_hoshi_ui.SetActive(true);
	}

	/// <summary>
	/// Reloads all 47 stage star values from PlayerPrefs into score_t. This is needed because the
	/// *_meirei methods write the new value only to PlayerPrefs. If every value is 4 and all_cler
	/// is still 0, it saves all_cler = 1 and shows the all-clear notice 2 s later.
	/// </summary>
	void hoshi_kensaku(){
		{
			// PlayerPrefs.GetInt returns 0 for a key that was never saved, so stages never played
			// count as not cleared.
			score_t.st_1_1 = PlayerPrefs.GetInt("st_1_1");
					score_t.st_1_2 = PlayerPrefs.GetInt("st_1_2");
			score_t.st_1_3 = PlayerPrefs.GetInt("st_1_3");
			score_t.st_1_4 = PlayerPrefs.GetInt("st_1_4");
			score_t.st_2_1 = PlayerPrefs.GetInt("st_2_1");
			score_t.st_2_2 = PlayerPrefs.GetInt("st_2_2");
			score_t.st_2_3 = PlayerPrefs.GetInt("st_2_3");
			score_t.st_2_4 = PlayerPrefs.GetInt("st_2_4");
			score_t.st_2_5 = PlayerPrefs.GetInt("st_2_5");
			score_t.st_3_1 = PlayerPrefs.GetInt("st_3_1");
			score_t.st_3_2 = PlayerPrefs.GetInt("st_3_2");
			score_t.st_3_3 = PlayerPrefs.GetInt("st_3_3");
			score_t.st_3_4 = PlayerPrefs.GetInt("st_3_4");
			score_t.st_3_5 = PlayerPrefs.GetInt("st_3_5");
			score_t.st_3_6 = PlayerPrefs.GetInt("st_3_6");
			score_t.st_4_1 = PlayerPrefs.GetInt("st_4_1");
			score_t.st_4_2 = PlayerPrefs.GetInt("st_4_2");
			score_t.st_4_3 = PlayerPrefs.GetInt("st_4_3");
			score_t.st_4_4 = PlayerPrefs.GetInt("st_4_4");
			score_t.st_4_5 = PlayerPrefs.GetInt("st_4_5");
			score_t.st_4_6 = PlayerPrefs.GetInt("st_4_6");
			score_t.st_4_7 = PlayerPrefs.GetInt("st_4_7");
			score_t.st_5_1 = PlayerPrefs.GetInt("st_5_1");
			score_t.st_5_2 = PlayerPrefs.GetInt("st_5_2");
			score_t.st_5_3 = PlayerPrefs.GetInt("st_5_3");
			score_t.st_5_4 = PlayerPrefs.GetInt("st_5_4");
			score_t.st_5_5 = PlayerPrefs.GetInt("st_5_5");
			score_t.st_5_6 = PlayerPrefs.GetInt("st_5_6");
			score_t.st_5_7 = PlayerPrefs.GetInt("st_5_7");
			score_t.st_5_8 = PlayerPrefs.GetInt("st_5_8");
			score_t.st_6_1 = PlayerPrefs.GetInt("st_6_1");
			score_t.st_6_2 = PlayerPrefs.GetInt("st_6_2");
			score_t.st_6_3 = PlayerPrefs.GetInt("st_6_3");
			score_t.st_6_4 = PlayerPrefs.GetInt("st_6_4");
			score_t.st_6_5 = PlayerPrefs.GetInt("st_6_5");
			score_t.st_6_6 = PlayerPrefs.GetInt("st_6_6");
			score_t.st_6_7 = PlayerPrefs.GetInt("st_6_7");
			score_t.st_6_8 = PlayerPrefs.GetInt("st_6_8");
			score_t.st_7_1 = PlayerPrefs.GetInt("st_7_1");
			score_t.st_7_2 = PlayerPrefs.GetInt("st_7_2");
			score_t.st_7_3 = PlayerPrefs.GetInt("st_7_3");
			score_t.st_7_4 = PlayerPrefs.GetInt("st_7_4");
			score_t.st_7_5 = PlayerPrefs.GetInt("st_7_5");
			score_t.st_7_6 = PlayerPrefs.GetInt("st_7_6");
			score_t.st_7_7 = PlayerPrefs.GetInt("st_7_7");
			score_t.st_7_8 = PlayerPrefs.GetInt("st_7_8");
			score_t.st_ieyasu_0 = PlayerPrefs.GetInt("st_ieyasu_0");
			// all_cler must be 0, so the notice appears only once; a stage stored as 4 is one that
			// earned the best rating.
			if(score_t.all_cler == 0 && score_t.st_1_1 == 4 && score_t.st_1_2 == 4 && score_t.st_1_3 == 4 && score_t.st_1_4 == 4 && score_t.st_2_1 == 4 && score_t.st_2_2 == 4 && score_t.st_2_3 == 4 && score_t.st_2_4 == 4 && score_t.st_2_5 == 4 && score_t.st_3_1 == 4 && score_t.st_3_2 == 4 && score_t.st_3_3 == 4 && score_t.st_3_4 == 4 && score_t.st_3_5 == 4 && score_t.st_3_6 == 4 && score_t.st_4_1 == 4 && score_t.st_4_2 == 4 && score_t.st_4_3 == 4 && score_t.st_4_4 == 4 && score_t.st_4_5 == 4 && score_t.st_4_6 == 4 && score_t.st_4_7 == 4 && score_t.st_5_1 == 4 && score_t.st_5_2 == 4 && score_t.st_5_3 == 4 && score_t.st_5_4 == 4 && score_t.st_5_5 == 4 && score_t.st_5_6 == 4 && score_t.st_5_7 == 4 && score_t.st_5_8 == 4 && score_t.st_6_1 == 4 && score_t.st_6_2 == 4 && score_t.st_6_3 == 4 && score_t.st_6_4 == 4 && score_t.st_6_5 == 4 && score_t.st_6_6 == 4 && score_t.st_6_7 == 4 && score_t.st_6_8 == 4 && score_t.st_7_1 == 4 && score_t.st_7_2 == 4 && score_t.st_7_3 == 4 && score_t.st_7_4 == 4 && score_t.st_7_5 == 4 && score_t.st_7_6 == 4 && score_t.st_7_7 == 4 && score_t.st_7_8 == 4 && score_t.st_ieyasu_0 == 4)
			{
				score_t.all_cler = 1;
				PlayerPrefs.SetInt("all_cler",score_t.all_cler);
				Invoke("all_ho_ui",2f);
			}
		}
	}

	/// <summary>
	/// Public entry that starts the points count in Update. kakutoku_o must already hold the award,
	/// or the count clamps to 0.
	/// </summary>
	public void hoshi_hyouka(){
		startTime = System.DateTime.Now;
		kakutoku_keisan = true;
	}

	/// <summary>
	/// Turns on one threshold panel and writes three numbers into its labels. For time stages the
	/// third number is only displayed; the rating uses the first two.
	/// </summary>
	void h_kijyun(GameObject stt,GameObject sttn1,GameObject sttn2,GameObject sttn3,int j_ken1,int j_ken2,int j_ken3) {
		stt.SetActive(true);
		stt_1 = sttn1.transform.GetComponent<UILabel>();
		stt_2 = sttn2.transform.GetComponent<UILabel>();
		stt_3 = sttn3.transform.GetComponent<UILabel>();
		stt_1.text = j_ken1.ToString();
		stt_2.text = j_ken2.ToString();
		stt_3.text = j_ken3.ToString();
	}

	/// <summary>
	/// Rates the finished stage by st_lv, which is world × 10 + stage (34 is stage 3-4) or 100 for
	/// the extra stage. Each branch opens the next stage by setting its value from 0 to 1, shows
	/// the thresholds, and passes the world's three point awards (hou*), the thresholds, the
	/// stage's result and its current stored star value to one rating method.
	/// </summary>
	void hoshi_kadou()
	{
		if (score_t.st_lv == 11)
		{
			// A next stage that is already above 0 is left alone, so an earned star value is never
			// lowered to 1.
			if(score_t.st_1_2 == 0 )
			{
				score_t.st_1_2 = 1;
				PlayerPrefs.SetInt("st_1_2",score_t.st_1_2);
			}
			h_kijyun(stt0,stt0_1,stt0_2,stt0_3,250,270,300);
			zenmetu(250,270,score_t.hou1,score_t.hou1_2,score_t.hou1_3,score_t.st_1_1,"st_1_1");
		}
		else if (score_t.st_lv == 12)
		{
			if(score_t.st_1_3 == 0 )
			{
				score_t.st_1_3 = 1;
				PlayerPrefs.SetInt("st_1_3",score_t.st_1_3);
			}
			h_kijyun(stt0,stt0_1,stt0_2,stt0_3,30,45,120);
			zenmetu(30,45,score_t.hou1,score_t.hou1_2,score_t.hou1_3,score_t.st_1_2,"st_1_2");
		}
		else if (score_t.st_lv == 13)
		{
			if(score_t.st_1_4 == 0 )
			{
				score_t.st_1_4 = 1;
				PlayerPrefs.SetInt("st_1_4",score_t.st_1_4);
			}
			h_kijyun(stt3,stt3_1,stt3_2,stt3_3,25,15,10);
			datou(score_t.hou1,score_t.hou1_2,score_t.hou1_3,15,25,score_t.wakame_kazu,score_t.st_1_3,"st_1_3");
		}
		else if (score_t.st_lv == 14)
		{
			// The last stage of a world has no next stage to open; instead it unlocks the next
			// world (st_lv2 to st_lv7) and sets the prize to check in Update.
			prise_f = 1;
			score_t.st_lv2 = 1;
			PlayerPrefs.SetInt("st_lv2",1);
			h_kijyun(stt0,stt0_1,stt0_2,stt0_3,60,90,120);
			zenmetu(60,90,score_t.hou1,score_t.hou1_2,score_t.hou1_3,score_t.st_1_4,"st_1_4");
		}
		else if (score_t.st_lv == 21)
		{
			if(score_t.st_2_2 == 0 )
			{
				score_t.st_2_2 = 1;
				PlayerPrefs.SetInt("st_2_2",score_t.st_2_2);
			}
			h_kijyun(stt1,stt1_1,stt1_2,stt1_3,40,70,99);
			bouei(score_t.hou2,score_t.hou2_2,score_t.hou2_3,40,70,score_t.bou_damege,score_t.st_2_1,"st_2_1");
		}
		else if (score_t.st_lv == 22)
		{
			if(score_t.st_2_3 == 0 )
			{
				score_t.st_2_3 = 1;
				PlayerPrefs.SetInt("st_2_3",score_t.st_2_3);
			}
			h_kijyun(stt0,stt0_1,stt0_2,stt0_3,45,90,120);
			stels_m(45,90,score_t.hou2,score_t.hou2_2,score_t.hou2_3,score_t.st_2_2,"st_2_2");
		}
		else if (score_t.st_lv == 23)
		{
			if(score_t.st_2_4 == 0 )
			{
				score_t.st_2_4 = 1;
				PlayerPrefs.SetInt("st_2_4",score_t.st_2_4);
			}
			h_kijyun(stt0,stt0_1,stt0_2,stt0_3,50,70,90);
			zenmetu(50,70,score_t.hou2,score_t.hou2_2,score_t.hou2_3,score_t.st_2_3,"st_2_3");
		}
		else if (score_t.st_lv == 24)
		{
			if(score_t.st_2_5 == 0 )
			{
				score_t.st_2_5 = 1;
				PlayerPrefs.SetInt("st_2_5",score_t.st_2_5);
			}
			h_kijyun(stt0,stt0_1,stt0_2,stt0_3,50,90,120);
			zenmetu(50,90,score_t.hou2,score_t.hou2_2,score_t.hou2_3,score_t.st_2_4,"st_2_4");
		}
		else if (score_t.st_lv == 25)
		{
			prise_f = 2;
			score_t.st_lv3 = 1;
			PlayerPrefs.SetInt("st_lv3",1);
			h_kijyun(stt0,stt0_1,stt0_2,stt0_3,50,90,120);
			zenmetu(50,90,score_t.hou2,score_t.hou2_2,score_t.hou2_3,score_t.st_2_5,"st_2_5");
		}
		else if (score_t.st_lv == 31)
		{
			if(score_t.st_3_2 == 0 )
			{
				score_t.st_3_2 = 1;
				PlayerPrefs.SetInt("st_3_2",score_t.st_3_2);
			}
			h_kijyun(stt4,stt4_1,stt4_2,stt4_3,110,80,50);
			datou(score_t.hou3,score_t.hou3_2,score_t.hou3_3,80,110,score_t.tou_k,score_t.st_3_1,"st_3_1");
		}
		else if (score_t.st_lv == 32)
		{
			if(score_t.st_3_3 == 0 )
			{
				score_t.st_3_3 = 1;
				PlayerPrefs.SetInt("st_3_3",score_t.st_3_3);
			}
			h_kijyun(stt3,stt3_1,stt3_2,stt3_3,50,30,20);
			datou(score_t.hou3,score_t.hou3_2,score_t.hou3_3,30,50,score_t.wakame_kazu,score_t.st_3_2,"st_3_2");
		}
		else if (score_t.st_lv == 33)
		{
			if(score_t.st_3_4 == 0 )
			{
				score_t.st_3_4 = 1;
				PlayerPrefs.SetInt("st_3_4",score_t.st_3_4);
			}
			h_kijyun(stt1,stt1_1,stt1_2,stt1_3,30,70,99);
			bouei(score_t.hou3,score_t.hou3_2,score_t.hou3_3,30,70,score_t.ochi_damege,score_t.st_3_3,"st_3_3");
		}
		else if (score_t.st_lv == 34)
		{
			if(score_t.st_3_5 == 0 )
			{
				score_t.st_3_5 = 1;
				PlayerPrefs.SetInt("st_3_5",score_t.st_3_5);
			}
			h_kijyun(stt0,stt0_1,stt0_2,stt0_3,60,90,120);
			zenmetu(60,90,score_t.hou3,score_t.hou3_2,score_t.hou3_3,score_t.st_3_4,"st_3_4");
		}
		else if (score_t.st_lv == 35)
		{
			if(score_t.st_3_6 == 0 )
			{
				score_t.st_3_6 = 1;
				PlayerPrefs.SetInt("st_3_6",score_t.st_3_6);
			}
			h_kijyun(stt4,stt4_1,stt4_2,stt4_3,60,40,10);
			datou(score_t.hou3,score_t.hou3_2,score_t.hou3_3,40,60,score_t.sp_tou_k,score_t.st_3_5,"st_3_5");
		}
		else if (score_t.st_lv == 36)
		{
			prise_f = 3;
			score_t.st_lv4 = 1;
			PlayerPrefs.SetInt("st_lv4",1);
			h_kijyun(stt0,stt0_1,stt0_2,stt0_3,60,90,120);
			zenmetu(60,90,score_t.hou3,score_t.hou3_2,score_t.hou3_3,score_t.st_3_6,"st_3_6");
		}
		else if (score_t.st_lv == 41)
		{
			if(score_t.st_4_2 == 0 )
			{
				score_t.st_4_2 = 1;
				PlayerPrefs.SetInt("st_4_2",score_t.st_4_2);
			}
			h_kijyun(stt3,stt3_1,stt3_2,stt3_3,45,25,20);
			datou(score_t.hou4,score_t.hou4_2,score_t.hou4_3,25,45,score_t.wakame_kazu,score_t.st_4_1,"st_4_1");
		}
		else if (score_t.st_lv == 42)
		{
			if(score_t.st_4_3 == 0 )
			{
				score_t.st_4_3 = 1;
				PlayerPrefs.SetInt("st_4_3",score_t.st_4_3);
			}
			h_kijyun(stt0,stt0_1,stt0_2,stt0_3,60,90,120);
			stels_m(60,90,score_t.hou4,score_t.hou4_2,score_t.hou4_3,score_t.st_4_2,"st_4_2");
		}
		else if (score_t.st_lv == 43)
		{
			if(score_t.st_4_4 == 0 )
			{
				score_t.st_4_4 = 1;
				PlayerPrefs.SetInt("st_4_4",score_t.st_4_4);
			}
			h_kijyun(stt1,stt1_1,stt1_2,stt1_3,40,70,99);
			bouei(score_t.hou4,score_t.hou4_2,score_t.hou4_3,40,70,score_t.bou_damege,score_t.st_4_3,"st_4_3");
		}
		else if (score_t.st_lv == 44)
		{
			if(score_t.st_4_5 == 0 )
			{
				score_t.st_4_5 = 1;
				PlayerPrefs.SetInt("st_4_5",score_t.st_4_5);
			}
			h_kijyun(stt0,stt0_1,stt0_2,stt0_3,60,90,120);
			zenmetu(60,90,score_t.hou4,score_t.hou4_2,score_t.hou4_3,score_t.st_4_4,"st_4_4");
		}
		else if (score_t.st_lv == 45)
		{
			if(score_t.st_4_6 == 0 )
			{
				score_t.st_4_6 = 1;
				PlayerPrefs.SetInt("st_4_6",score_t.st_4_6);
			}
			h_kijyun(stt0,stt0_1,stt0_2,stt0_3,50,70,90);
			zenmetu(50,70,score_t.hou4,score_t.hou4_2,score_t.hou4_3,score_t.st_4_5,"st_4_5");
		}
		else if (score_t.st_lv == 46)
		{
			if(score_t.st_4_7 == 0 )
			{
				score_t.st_4_7 = 1;
				PlayerPrefs.SetInt("st_4_7",score_t.st_4_7);
			}
			h_kijyun(stt3,stt3_1,stt3_2,stt3_3,40,25,15);
			datou(score_t.hou4,score_t.hou4_2,score_t.hou4_3,25,40,score_t.wakame_kazu,score_t.st_4_6,"st_4_6");
		}
		else if (score_t.st_lv == 47)
		{
			prise_f = 4;
			score_t.st_lv5 = 1;
			PlayerPrefs.SetInt("st_lv5",1);
			h_kijyun(stt0,stt0_1,stt0_2,stt0_3,60,90,120);
			zenmetu(60,90,score_t.hou4,score_t.hou4_2,score_t.hou4_3,score_t.st_4_7,"st_4_7");
		}
		else if (score_t.st_lv == 51)
		{
			if(score_t.st_5_2 == 0 )
			{
				score_t.st_5_2 = 1;
				PlayerPrefs.SetInt("st_5_2",score_t.st_5_2);
			}
			h_kijyun(stt1,stt1_1,stt1_2,stt1_3,40,70,99);
			bouei(score_t.hou5,score_t.hou5_2,score_t.hou5_3,40,70,score_t.bou_damege,score_t.st_5_1,"st_5_1");
		}
		else if (score_t.st_lv == 52)
		{
			if(score_t.st_5_3 == 0 )
			{
				score_t.st_5_3 = 1;
				PlayerPrefs.SetInt("st_5_3",score_t.st_5_3);
			}
			h_kijyun(stt3,stt3_1,stt3_2,stt3_3,40,20,10);
			datou(score_t.hou5,score_t.hou5_2,score_t.hou5_3,20,40,score_t.wakame_kazu,score_t.st_5_2,"st_5_2");
		}
		else if (score_t.st_lv == 53)
		{
			if(score_t.st_5_4 == 0 )
			{
				score_t.st_5_4 = 1;
				PlayerPrefs.SetInt("st_5_4",score_t.st_5_4);
			}
			h_kijyun(stt4,stt4_1,stt4_2,stt4_3,150,60,40);
			datou(score_t.hou5,score_t.hou5_2,score_t.hou5_3,60,150,score_t.tou_k,score_t.st_5_3,"st_5_3");
		}
		else if (score_t.st_lv == 54)
		{
			if(score_t.st_5_5 == 0 )
			{
				score_t.st_5_5 = 1;
				PlayerPrefs.SetInt("st_5_5",score_t.st_5_5);
			}
			h_kijyun(stt0,stt0_1,stt0_2,stt0_3,60,90,120);
			zenmetu(60,90,score_t.hou5,score_t.hou5_2,score_t.hou5_3,score_t.st_5_4,"st_5_4");
		}
		else if (score_t.st_lv == 55)
		{
			if(score_t.st_5_6 == 0 )
			{
				score_t.st_5_6 = 1;
				PlayerPrefs.SetInt("st_5_6",score_t.st_5_6);
			}
			h_kijyun(stt0,stt0_1,stt0_2,stt0_3,60,90,120);
			stels_m(60,90,score_t.hou5,score_t.hou5_2,score_t.hou5_3,score_t.st_5_5,"st_5_5");
		}
		else if (score_t.st_lv == 56)
		{
			if(score_t.st_5_7 == 0 )
			{
				score_t.st_5_7 = 1;
				PlayerPrefs.SetInt("st_5_7",score_t.st_5_7);
			}
			h_kijyun(stt1,stt1_1,stt1_2,stt1_3,30,70,99);
			bouei(score_t.hou5,score_t.hou5_2,score_t.hou5_3,30,70,score_t.ochi_damege,score_t.st_5_6,"st_5_6");
		}
		else if (score_t.st_lv == 57)
		{
			if(score_t.st_5_8 == 0 )
			{
				score_t.st_5_8 = 1;
				PlayerPrefs.SetInt("st_5_8",score_t.st_5_8);
			}
			h_kijyun(stt0,stt0_1,stt0_2,stt0_3,60,90,120);
			zenmetu(60,90,score_t.hou5,score_t.hou5_2,score_t.hou5_3,score_t.st_5_7,"st_5_7");
		}
		else if (score_t.st_lv == 58)
		{
			prise_f = 5;
			score_t.st_lv6 = 1;
			PlayerPrefs.SetInt("st_lv6",1);
			h_kijyun(stt0,stt0_1,stt0_2,stt0_3,60,90,120);
			zenmetu(60,90,score_t.hou5,score_t.hou5_2,score_t.hou5_3,score_t.st_5_8,"st_5_8");
		}
		else if (score_t.st_lv == 61)
		{
			if(score_t.st_6_2 == 0 )
			{
				score_t.st_6_2 = 1;
				PlayerPrefs.SetInt("st_6_2",score_t.st_6_2);
			}
			h_kijyun(stt3,stt3_1,stt3_2,stt3_3,40,30,20);
			datou(score_t.hou6,score_t.hou6_2,score_t.hou6_3,30,40,score_t.wakame_kazu,score_t.st_6_1,"st_6_1");
		}
		else if (score_t.st_lv == 62)
		{
			if(score_t.st_6_3 == 0 )
			{
				score_t.st_6_3 = 1;
				PlayerPrefs.SetInt("st_6_3",score_t.st_6_3);
			}
			h_kijyun(stt1,stt1_1,stt1_2,stt1_3,40,70,99);
			bouei(score_t.hou6,score_t.hou6_2,score_t.hou6_3,40,70,score_t.bou_damege,score_t.st_6_2,"st_6_2");
		}
		else if (score_t.st_lv == 63)
		{
			if(score_t.st_6_4 == 0 )
			{
				score_t.st_6_4 = 1;
				PlayerPrefs.SetInt("st_6_4",score_t.st_6_4);
			}
			h_kijyun(stt4,stt4_1,stt4_2,stt4_3,130,110,40);
			datou(score_t.hou6,score_t.hou6_2,score_t.hou6_3,110,130,score_t.tou_k,score_t.st_6_3,"st_6_3");
		}
		else if (score_t.st_lv == 64)
		{
			if(score_t.st_6_5 == 0 )
			{
				score_t.st_6_5 = 1;
				PlayerPrefs.SetInt("st_6_5",score_t.st_6_5);
			}
			h_kijyun(stt0,stt0_1,stt0_2,stt0_3,60,90,120);
			zenmetu(60,90,score_t.hou6,score_t.hou6_2,score_t.hou6_3,score_t.st_6_4,"st_6_4");
		}
		else if (score_t.st_lv == 65)
		{
			if(score_t.st_6_6 == 0 )
			{
				score_t.st_6_6 = 1;
				PlayerPrefs.SetInt("st_6_6",score_t.st_6_6);
			}
			h_kijyun(stt1,stt1_1,stt1_2,stt1_3,40,70,99);
			bouei(score_t.hou6,score_t.hou6_2,score_t.hou6_3,40,70,score_t.bou_damege,score_t.st_6_5,"st_6_5");
		}
		else if (score_t.st_lv == 66)
		{
			if(score_t.st_6_7 == 0 )
			{
				score_t.st_6_7 = 1;
				PlayerPrefs.SetInt("st_6_7",score_t.st_6_7);
			}
			h_kijyun(stt0,stt0_1,stt0_2,stt0_3,50,70,90);
			zenmetu(50,70,score_t.hou6,score_t.hou6_2,score_t.hou6_3,score_t.st_6_6,"st_6_6");
		}
		else if (score_t.st_lv == 67)
		{
			if(score_t.st_6_8 == 0 )
			{
				score_t.st_6_8 = 1;
				PlayerPrefs.SetInt("st_6_8",score_t.st_6_8);
			}
			h_kijyun(stt0,stt0_1,stt0_2,stt0_3,60,90,120);
			zenmetu(60,90,score_t.hou6,score_t.hou6_2,score_t.hou6_3,score_t.st_6_7,"st_6_7");
		}
		else if (score_t.st_lv == 68)
		{
			prise_f = 6;
			score_t.st_lv7 = 1;
			PlayerPrefs.SetInt("st_lv7",1);
			h_kijyun(stt0,stt0_1,stt0_2,stt0_3,60,90,120);
			zenmetu(60,90,score_t.hou6,score_t.hou6_2,score_t.hou6_3,score_t.st_6_8,"st_6_8");
		}
		else if (score_t.st_lv == 71)
		{
			if(score_t.st_7_2 == 0 )
			{
				score_t.st_7_2 = 1;
				PlayerPrefs.SetInt("st_7_2",score_t.st_7_2);
			}
			h_kijyun(stt1,stt1_1,stt1_2,stt1_3,40,70,99);
			bouei(score_t.hou7,score_t.hou7_2,score_t.hou7_3,40,70,score_t.bou_damege,score_t.st_7_1,"st_7_1");
		}
		else if (score_t.st_lv == 72)
		{
			if(score_t.st_7_3 == 0 )
			{
				score_t.st_7_3 = 1;
				PlayerPrefs.SetInt("st_7_3",score_t.st_7_3);
			}
			h_kijyun(stt3,stt3_1,stt3_2,stt3_3,50,20,10);
			datou(score_t.hou7,score_t.hou7_2,score_t.hou7_3,20,50,score_t.wakame_kazu,score_t.st_7_2,"st_7_2");
		}
		else if (score_t.st_lv == 73)
		{
			if(score_t.st_7_4 == 0 )
			{
				score_t.st_7_4 = 1;
				PlayerPrefs.SetInt("st_7_4",score_t.st_7_4);
			}
			h_kijyun(stt0,stt0_1,stt0_2,stt0_3,30,60,120);
			stels_m(30,60,score_t.hou7,score_t.hou7_2,score_t.hou7_3,score_t.st_7_3,"st_7_3");
		}
		else if (score_t.st_lv == 74)
		{
			if(score_t.st_7_5 == 0 )
			{
				score_t.st_7_5 = 1;
				PlayerPrefs.SetInt("st_7_5",score_t.st_7_5);
			}
			h_kijyun(stt1,stt1_1,stt1_2,stt1_3,40,70,99);
			bouei(score_t.hou7,score_t.hou7_2,score_t.hou7_3,40,70,score_t.bou_damege,score_t.st_7_4,"st_7_4");
		}
		else if (score_t.st_lv == 75)
		{
			if(score_t.st_7_6 == 0 )
			{
				score_t.st_7_6 = 1;
				PlayerPrefs.SetInt("st_7_6",score_t.st_7_6);
			}
			h_kijyun(stt4,stt4_1,stt4_2,stt4_3,80,30,10);
			datou(score_t.hou7,score_t.hou7_2,score_t.hou7_3,30,80,score_t.sp_tou_k,score_t.st_7_5,"st_7_5");
		}
		else if (score_t.st_lv == 76)
		{
			if(score_t.st_7_7 == 0 )
			{
				score_t.st_7_7 = 1;
				PlayerPrefs.SetInt("st_7_7",score_t.st_7_7);
			}
			h_kijyun(stt0,stt0_1,stt0_2,stt0_3,60,90,120);
			zenmetu(60,90,score_t.hou7,score_t.hou7_2,score_t.hou7_3,score_t.st_7_6,"st_7_6");
		}
		else if (score_t.st_lv == 77)
		{
			if(score_t.st_7_8 == 0 )
			{
				score_t.st_7_8 = 1;
				PlayerPrefs.SetInt("st_7_8",score_t.st_7_8);
			}
			h_kijyun(stt0,stt0_1,stt0_2,stt0_3,60,90,120);
			zenmetu(60,90,score_t.hou7,score_t.hou7_2,score_t.hou7_3,score_t.st_7_7,"st_7_7");
		}
		else if (score_t.st_lv == 78)
		{
			prise_f = 7;
			h_kijyun(stt0,stt0_1,stt0_2,stt0_3,60,90,120);
			zenmetu(60,90,score_t.hou7,score_t.hou7_2,score_t.hou7_3,score_t.st_7_8,"st_7_8");
		}
		else if (score_t.st_lv == 100)
		{
			// The extra stage has fixed awards of 50000, 30000 and 20000 points and rates on clear
			// time, with 140 s and 200 s as bounds.
			h_kijyun(stt0,stt0_1,stt0_2,stt0_3,140,200,240);
			zenmetu(140,200,50000,30000,20000,score_t.st_ieyasu_0,"st_ieyasu_0");
		}

	}

	/// <summary>
	/// Rates by damage taken, where less is better: up to dmA gives the best rating, up to dmB the
	/// middle, and above dmB the lowest. For example, with 40 and 70, damage 55 gives the middle
	/// rating, and exactly 70 also gives the middle rating, because the middle check comes first.
	/// </summary>
	void bouei(int ten1,int ten2,int ten3,int dmA,int dmB,float b_dame,int sco,string stg){
		if(b_dame <= dmA)
		{
			hoshi1_meirei(ten1,stg);
		}
		else if(b_dame >= dmA && b_dame <= dmB)
		{
			hoshi2_meirei(ten2,sco,stg);
		}
		else if(b_dame >= dmB)
		{
			hoshi3_meirei(ten3,sco,stg);
		}
		// Runs after the rating so the all-clear check sees the value just written to PlayerPrefs.
		hoshi_kensaku();
	}

	/// <summary>
	/// Rates by a count, where more is better: touB or more gives the best rating, touA up to touB
	/// the middle, and 0 up to touA the lowest. For example, stage 1-3 with 15 and 25 and a count
	/// of 20 gives the middle rating. A negative count matches no branch, so no star is saved and
	/// kakutoku_o keeps its earlier value.
	/// </summary>
	void datou(int ten1,int ten2,int ten3,int touA,int touB,int tou_kazu,int sco,string stg){
		// Checked first, so a count equal to touB gets the best rating, not the middle one.
		if(tou_kazu >= touB)
		{
			hoshi1_meirei(ten1,stg);
		}
		else if(tou_kazu >= touA && tou_kazu <= touB)
		{
			hoshi2_meirei(ten2,sco,stg);
		}
		else if(tou_kazu >= 0 && tou_kazu <= touA)
		{
			hoshi3_meirei(ten3,sco,stg);
		}
		hoshi_kensaku();
	}

	/// <summary>
	/// Ends the result sequence: it removes the counting sound unless a prize branch already did,
	/// plays the finish sound, and shows the result panel.
	/// </summary>
	void resu(){
		
		if(prise_Se == false)
		{
			Destroy(se0_i);
		}
		hoshi_sound2();
		ok_result.SetActive(true);
	}

	/// <summary>
	/// Each sound is a prefab instance; se0_i is kept so the counting sound can be destroyed when
	/// the count ends.
	/// </summary>
	void hoshi_sound(){
		se1_i = (GameObject)Instantiate(se1);
	}
	
	void hoshi_sound0(){
		se0_i = (GameObject)Instantiate(se0);
	}

	void hoshi_sound2(){
		se2_i = (GameObject)Instantiate(se2);
	}

	/// <summary>
	/// Best rating: turns on hoshi3_o, plays the star sound and saves 4 for the stage
	/// unconditionally, since no stored value is higher. The award becomes the count's target.
	/// </summary>
	void hoshi1_meirei(int ten1,string stg){
		hoshi_sound();
		hoshi_h1 = true;
		hoshi3_o.SetActive(true);
		PlayerPrefs.SetInt(stg,4);
		kakutoku_o = ten1;
	}

	/// <summary>
	/// Middle rating: saves 3 only if the stage's stored value (sco) is 3 or less, so a stored 4 is
	/// kept.
	/// </summary>
	void hoshi2_meirei(int ten1,int sco,string stg){
		hoshi_h2 = true;
		hoshi_sound();
		hoshi2_o.SetActive(true);
		if(sco == 3 || sco < 3)
		{
			PlayerPrefs.SetInt(stg,3);
		}
		kakutoku_o = ten1;
	}

	/// <summary>
	/// Lowest rating: saves 2 only if the stored value is 2 or less, so a stage stored as 3 or 4
	/// keeps its better value, while one stored as 0 or 1 rises to 2.
	/// </summary>
	void hoshi3_meirei(int ten1,int sco,string stg){
		hoshi_h3 = true;
		hoshi_sound();
		hoshi1_o.SetActive(true);
		if(sco == 2 || sco < 2)
		{
			PlayerPrefs.SetInt(stg,2);
		}
		kakutoku_o = ten1;
	}

	/// <summary>
	/// Time rating with inclusive bounds, as zenmetu: ti1 seconds or less earns hoshi1, up to ti2
	/// hoshi2, and more hoshi3.
	/// </summary>
	void stels_m(int ti1,int ti2,int ten1,int ten2,int ten3,int sco,string stg){
		// Whole-second thresholds compared with the run's clear time score_t.ts.
		ts1 = new System.TimeSpan(0,0,0,ti1);
		ts2 = new System.TimeSpan(0,0,0,ti2);
		if(score_t.ts <= ts1)
		{
			hoshi1_meirei(ten1,stg);
		}
		else if(score_t.ts > ts1 && score_t.ts <= ts2)
		{
			hoshi2_meirei(ten2,sco,stg);
		}
		else if(score_t.ts > ts2)
		{
			hoshi3_meirei(ten3,sco,stg);
		}
		hoshi_kensaku();
	}

	/// <summary>
	/// Rates by clear time, where faster is better. For example, stage 1-1 with 250 and 270: 4:20
	/// (260 s) gives the middle rating and 4:40 (280 s) the lowest.
	/// </summary>
	void zenmetu(int ti1,int ti2,int ten1,int ten2,int ten3,int sco,string stg){
		ts1 = new System.TimeSpan(0,0,0,ti1);
		ts2 = new System.TimeSpan(0,0,0,ti2);
		// A time exactly at ti1 already gets the best rating, because this check comes before the
		// middle one.
		if(score_t.ts <= ts1)
		{
			hoshi1_meirei(ten1,stg);
		}
		else if(score_t.ts >= ts1 && score_t.ts <= ts2)
		{
			hoshi2_meirei(ten2,sco,stg);
		}
		else if(score_t.ts >= ts2)
		{
			hoshi3_meirei(ten3,sco,stg);
		}
		hoshi_kensaku();
	}

	/// <summary>
	/// Turns st_lv into the label text: the tens digit is the world and the units digit the stage,
	/// so 47 gives "4-7". Any value not listed leaves stage_st unchanged, which is null if it was
	/// never set.
	/// </summary>
	void stage_number(int non){
		if(non == 11)
		{
			stage_st = "1-1";
		}
		else if(non == 12)
		{
			stage_st = "1-2";
		}
		else if(non == 13)
		{
			stage_st = "1-3";
		}
		else if(non == 14)
		{
			stage_st = "1-4";
		}
		else if(non == 21)
		{
			stage_st = "2-1";
		}
		else if(non == 22)
		{
			stage_st = "2-2";
		}
		else if(non == 23)
		{
			stage_st = "2-3";
		}
		else if(non == 24)
		{
			stage_st = "2-4";
		}
		else if(non == 25)
		{
			stage_st = "2-5";
		}
		else if(non == 31)
		{
			stage_st = "3-1";
		}
		else if(non == 32)
		{
			stage_st = "3-2";
		}
		else if(non == 33)
		{
			stage_st = "3-3";
		}
		else if(non == 34)
		{
			stage_st = "3-4";
		}
		else if(non == 35)
		{
			stage_st = "3-5";
		}
		else if(non == 36)
		{
			stage_st = "3-6";
		}
		else if(non == 41)
		{
			stage_st = "4-1";
		}
		else if(non == 42)
		{
			stage_st = "4-2";
		}
		else if(non == 43)
		{
			stage_st = "4-3";
		}
		else if(non == 44)
		{
			stage_st = "4-4";
		}
		else if(non == 45)
		{
			stage_st = "4-5";
		}
		else if(non == 46)
		{
			stage_st = "4-6";
		}
		else if(non == 47)
		{
			stage_st = "4-7";
		}
		else if(non == 51)
		{
			stage_st = "5-1";
		}
		else if(non == 52)
		{
			stage_st = "5-2";
		}
		else if(non == 53)
		{
			stage_st = "5-3";
		}
		else if(non == 54)
		{
			stage_st = "5-4";
		}
		else if(non == 55)
		{
			stage_st = "5-5";
		}
		else if(non == 56)
		{
			stage_st = "5-6";
		}
		else if(non == 57)
		{
			stage_st = "5-7";
		}
		else if(non == 58)
		{
			stage_st = "5-8";
		}
		else if(non == 61)
		{
			stage_st = "6-1";
		}
		else if(non == 62)
		{
			stage_st = "6-2";
		}
		else if(non == 63)
		{
			stage_st = "6-3";
		}
		else if(non == 64)
		{
			stage_st = "6-4";
		}
		else if(non == 65)
		{
			stage_st = "6-5";
		}
		else if(non == 66)
		{
			stage_st = "6-6";
		}
		else if(non == 67)
		{
			stage_st = "6-7";
		}
		else if(non == 68)
		{
			stage_st = "6-8";
		}
		else if(non == 71)
		{
			stage_st = "7-1";
		}
		else if(non == 72)
		{
			stage_st = "7-2";
		}
		else if(non == 73)
		{
			stage_st = "7-3";
		}
		else if(non == 74)
		{
			stage_st = "7-4";
		}
		else if(non == 75)
		{
			stage_st = "7-5";
		}
		else if(non == 76)
		{
			stage_st = "7-6";
		}
		else if(non == 77)
		{
			stage_st = "7-7";
		}
		else if(non == 78)
		{
			stage_st = "7-8";
		}
		else if(non == 100)
		{
			// st_lv 100 is the extra stage that ie_ui unlocks.
			stage_st = "IEYASU";
		}
	}
}
