/*
 * Runs the treasure-box item panel. Start sets the score object's takara_open flag, copies the
 * sixteen inspector fields into two 8-slot arrays, and shows a blue or red icon per slot from
 * takara_master.charas before asking the camera to zoom out. A click plays the sound, clears the
 * open flag, fires the close animation and requests zoom_out 2. hihyouji tears the panel down.
 */
using UnityEngine;

public class takara_base : MonoBehaviour
{
	public Animator anim;
	AnimatorStateInfo currentBaseState;  //ゲーム起動後にどんなクリップが動いているかを取得

	score_total score_t;
	CameraMove CameraMove;
	takara_master takara_master;

	public GameObject itemb1, itemb2, itemb3, itemb4, itemb5, itemb6, itemb7, itemb8; //アイテムブルー
	public GameObject itemr1, itemr2, itemr3, itemr4, itemr5, itemr6, itemr7, itemr8; //アイテム赤
	GameObject[] itemb = new GameObject[8];
	GameObject[] itemr = new GameObject[8];

	/// <summary>
	/// Slot indices 0 to 7 iterated by b_hyouji.
	/// </summary>
	int[] namber = new int[] { 0, 1, 2, 3, 4, 5, 6, 7 };

	public GameObject op_sound;
	GameObject op_sound_i;

	// Use this for initialization
	void Start()
	{
		anim = GetComponent<Animator>();      //Animatorコンポーネントを取ってくる

		score_t = GameObject.Find("score").GetComponent<score_total>();
		score_t.takara_open = true;

		CameraMove = GameObject.Find("camera_maneger").GetComponent<CameraMove>();

		itemb[0] = itemb1;
		itemb[1] = itemb2;
		itemb[2] = itemb3;
		itemb[3] = itemb4;
		itemb[4] = itemb5;
		itemb[5] = itemb6;
		itemb[6] = itemb7;
		itemb[7] = itemb8;

		itemr[0] = itemr1;
		itemr[1] = itemr2;
		itemr[2] = itemr3;
		itemr[3] = itemr4;
		itemr[4] = itemr5;
		itemr[5] = itemr6;
		itemr[6] = itemr7;
		itemr[7] = itemr8;

		takara_master = GameObject.Find("takara").GetComponent<takara_master>();


		b_hyouji();
		zoom_out_start();
	}

	public void b_hyouji()
	{
		foreach (int i_number in namber)
		{

			// Value 0 shows the red icon and 1 to 4 the blue one; any other value leaves both
			// icons as they were.
			if (takara_master.charas[i_number] == 0)
			{
				itemb[i_number].SetActive(false); //これで非表示
				itemr[i_number].SetActive(true);
			}
			else if (takara_master.charas[i_number] == 1 || takara_master.charas[i_number] == 2 || takara_master.charas[i_number] == 3 || takara_master.charas[i_number] == 4)
			{
				itemb[i_number].SetActive(true);
				itemr[i_number].SetActive(false);
			}

		}
	}

	// Update is called once per frame
	void Update()
	{

	}


	void OnClick()
	{
		shimeru();
		zoom_out_end();
	}
	void hihyouji()
	{

		CameraMove.zoom_out = 0;

		// The panel root is two parents up; takara_used is cleared before it is destroyed along
		// with this object.
		GameObject parents = (transform.parent).gameObject.transform.parent.gameObject;
		takara_master.takara_used = false;
		Destroy(parents);

	}

	void LateUpdate()
	{
		// Cleared in each LateUpdate, so hako_close set in shimeru stays true for only that frame.
		anim.SetBool("hako_close", false);
	}


	public void shimeru()
	{
		op_sound_i = Instantiate(op_sound) as GameObject;
		score_t.takara_open = false;
		anim.SetBool("hako_close", true);
	}



	public void zoom_out_start()
	{
		CameraMove.zoom_out = 1;
	}

	public void zoom_out_end()
	{
		// zoom_out is set to 2 only when item_zoon_out is false; otherwise the camera state is
		// left unchanged.
		if (CameraMove.item_zoon_out == false)
		{
			CameraMove.zoom_out = 2;
		}
	}

}
