/*
 * Handles a click on one pose button. On the first click, while the shared flag rock_b on the
 * tokuten_m object's ochi_tokuten_m is 0, it sets that flag to 1, shows ui_toku and finds the
 * character tagged ochi_main. It then turns this button's own GameObject name (ochi1 to ochi10)
 * into a pose_type. That pose_type picks which pose method runs on the character's ochi_toku_chara
 * and which c_pose object replaces c_pose0 on screen. Start must run before OnClick, since OnClick
 * reads the reference that Start fetches.
 */
using UnityEngine;

public class ochi_tokuten_sentaku : MonoBehaviour {

public GameObject ui_toku;
ochi_toku_chara ochi_toku_chara;
private GameObject ochi_chara;
ochi_tokuten_m ochi_tokuten_m;

	/// <summary>
	/// Returns the last object found with the tag and also stores it in ochi_chara; when no object
	/// has the tag, it returns whatever ochi_chara already held.
	/// </summary>
	GameObject serchTag(string tagName){
	foreach (GameObject taggedGameObject in GameObject.FindGameObjectsWithTag(tagName))
	{
		ochi_chara =taggedGameObject;
	}
	
	return ochi_chara;
    }

	// Use this for initialization
	void Start () {
		ochi_tokuten_m = GameObject.Find("tokuten_m").GetComponent<ochi_tokuten_m>();

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick(){

		// rock_b is a one-shot lock shared by every button that reads the same ochi_tokuten_m:
		// once any of them sets it to 1, later clicks do nothing unless something sets it back to
		// 0.
		if(ochi_tokuten_m.rock_b == 0){
			ochi_tokuten_m.rock_b = 1;
			print("rock_b1");
			ui_toku.SetActive(true);

			ochi_chara = serchTag("ochi_main");
			ochi_toku_chara = ochi_chara.GetComponent<ochi_toku_chara>();

			//pose_type
			if(this.transform.name == "ochi1" ){
				ochi_tokuten_m.pose_type = 1;
			}

			else if(this.transform.name == "ochi2" ){
				ochi_tokuten_m.pose_type = 2;
			}

			else if(this.transform.name == "ochi3" ){
				ochi_tokuten_m.pose_type = 3;
			}

			else if(this.transform.name == "ochi4" ){
				ochi_tokuten_m.pose_type = 4;
			}

			else if(this.transform.name == "ochi5" ){
				ochi_tokuten_m.pose_type = 5;
			}

			else if(this.transform.name == "ochi6" ){
				ochi_tokuten_m.pose_type = 6;
			}

			else if(this.transform.name == "ochi7" ){
				ochi_tokuten_m.pose_type = 7;
			}

			else if(this.transform.name == "ochi8" ){
				ochi_tokuten_m.pose_type = 8;
			}

			else if(this.transform.name == "ochi9" ){
				ochi_tokuten_m.pose_type = 9;
			}

			else if(this.transform.name == "ochi10" ){
				ochi_tokuten_m.pose_type = 10;
			}

			// For example, a click on ochi3 gives pose_type 3, calls pose3_t on the character,
			// hides c_pose0 and shows c_pose3.
			if (ochi_tokuten_m.pose_type == 1){
			ochi_toku_chara.pose1_t();
				ochi_tokuten_m.c_pose0.SetActive(false);
				ochi_tokuten_m.c_pose1.SetActive(true);
			}

			else if (ochi_tokuten_m.pose_type == 2){
				ochi_toku_chara.pose2_t();
				ochi_tokuten_m.c_pose0.SetActive(false);
				ochi_tokuten_m.c_pose2.SetActive(true);
			}

			else if (ochi_tokuten_m.pose_type == 3){
				ochi_toku_chara.pose3_t();
				ochi_tokuten_m.c_pose0.SetActive(false);
				ochi_tokuten_m.c_pose3.SetActive(true);
			}

			else if (ochi_tokuten_m.pose_type == 4){
				ochi_toku_chara.pose4_t();
				ochi_tokuten_m.c_pose0.SetActive(false);
				ochi_tokuten_m.c_pose4.SetActive(true);
			}

			else if (ochi_tokuten_m.pose_type == 5){
				ochi_toku_chara.pose5_t();
				ochi_tokuten_m.c_pose0.SetActive(false);
				ochi_tokuten_m.c_pose5.SetActive(true);
			}

			else if (ochi_tokuten_m.pose_type == 6){
				ochi_toku_chara.pose6_t();
				ochi_tokuten_m.c_pose0.SetActive(false);
				ochi_tokuten_m.c_pose6.SetActive(true);
			}
			 
			else if (ochi_tokuten_m.pose_type == 7){
				ochi_toku_chara.pose7_t();
				ochi_tokuten_m.c_pose0.SetActive(false);
				ochi_tokuten_m.c_pose7.SetActive(true);
			}
			 
			else if (ochi_tokuten_m.pose_type == 8){
				ochi_toku_chara.pose8_t();
				ochi_tokuten_m.c_pose0.SetActive(false);
				ochi_tokuten_m.c_pose8.SetActive(true);
			}
			 
			else if (ochi_tokuten_m.pose_type == 9){
				ochi_toku_chara.pose9_t();
				ochi_tokuten_m.c_pose0.SetActive(false);
				ochi_tokuten_m.c_pose9.SetActive(true);
			}

			else if (ochi_tokuten_m.pose_type == 10){
				ochi_toku_chara.pose10_t();
				ochi_tokuten_m.c_pose0.SetActive(false);
				ochi_tokuten_m.c_pose10.SetActive(true);
			}

		}
	}
}
