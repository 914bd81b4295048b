/*
 * Shows the number passed to tap_text as the text of this object's own UILabel.
 */
using UnityEngine;

public class tap_label : MonoBehaviour {
	

	 public UILabel label; 
	
	score_total score_t;
	
	private int gagaga;
		
	public void tap_text(int poin) {
		
		label = transform.GetComponent<UILabel>();
		label.text = poin.ToString();
	}
}
