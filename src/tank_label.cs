/*
 * Mirrors score_total.bou_damege into this object's UILabel.
 */
using UnityEngine;

public class tank_label : MonoBehaviour
{
	private UILabel label;
	private score_total score_t;
	/// <summary>
	/// Last value shown, so the text is rewritten only on frames where the value changed.
	/// </summary>
	private int old_damege;

	void Start (){
		label = transform.GetComponent<UILabel>();
		score_t = GameObject.Find("score").GetComponent<score_total>();
		old_damege = score_t.bou_damege;
		label.text = score_t.bou_damege.ToString();
	}

	void Update (){
	
		if(old_damege != score_t.bou_damege){
			label.text = score_t.bou_damege.ToString();
			old_damege = score_t.bou_damege;
		}
		
	}
}
