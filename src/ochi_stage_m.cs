/*
 * Stores the stage number and stage type in the shared score_total object, then deactivates each
 * stage-specific UI group that does not belong to the current stage type. Each block keeps its
 * object only for the listed types. Some groups serve two types: hatukaku_top for 2 and 8,
 * tank_top for 1 and 9. Type 9 keeps both tank_top and stels_ui2.
 */
using UnityEngine;

public class ochi_stage_m : MonoBehaviour {
	public int stage_m;
	public int stage_type;
	public int zako_lv;
	private UnityEngine.GameObject ui_ireko;
	
	private score_total score_t;
	// Use this for initialization
	void Start () {
		score_t =GameObject.Find ("score").GetComponent<score_total>();
		score_t.st_lv = stage_m;
		score_t.quest_type = stage_type;

		// GameObject.Find only returns active objects, so each named group must be present and
		// active when Start runs; otherwise SetActive is called on null and throws.
		if( stage_type==0){
		}else{
			ui_ireko =GameObject.Find ("tou_top");
			ui_ireko.SetActive(false);
		}
		
		if( stage_type==4){
		}else{
			ui_ireko =GameObject.Find ("tou_top2");
			ui_ireko.SetActive(false);
		}
		
		if( stage_type==2){
		}else{
			ui_ireko =GameObject.Find ("stels_ui");
			ui_ireko.SetActive(false);
		}
		
		if( stage_type==6){
		}else{
			ui_ireko =GameObject.Find ("ochi_damege_top");
			ui_ireko.SetActive(false);
		}
		
		if( stage_type==2||stage_type==8){
		}else{
			ui_ireko =GameObject.Find ("hatukaku_top");
			ui_ireko.SetActive(false);
		}
		
		if( stage_type==3){
		}else{
			ui_ireko =GameObject.Find ("wakame_ui");
			ui_ireko.SetActive(false);
		}
		if( stage_type==8){
		}else{
			ui_ireko =GameObject.Find ("hijiki_ui");
			ui_ireko.SetActive(false);
		}
		if( stage_type==5){
		}else{
			ui_ireko =GameObject.Find ("razer_tou_top");
			ui_ireko.SetActive(false);
		}
		if( stage_type==7){
		}else{
			ui_ireko =GameObject.Find ("razer_tou_top2");
			ui_ireko.SetActive(false);
		}
		if( stage_type==1||stage_type==9){
		}else{
			ui_ireko =GameObject.Find ("tank_top");
			ui_ireko.SetActive(false);
		}
		if( stage_type==9){
		}else{
			ui_ireko =GameObject.Find ("stels_ui2");
			ui_ireko.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
