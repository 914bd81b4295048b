/*
 * Handles one item slot in the treasure panel. Start finds the slot index by matching this
 * object's name item1 to item8. It dims the slot and adds a used marker when takara_master.charas
 * holds 2, 3 or 4, and looks up the DragRigidbody on the object tagged ochi_main. Dragging a slot
 * whose value is 1 while item_mode is 0 spawns the item and closes the box. Clicking a slot marked
 * 2 or 4 runs return_syori, which sets the value and its PlayerPrefs key back to 1.
 */
using UnityEngine;

public class takara_item : MonoBehaviour
{
	public CameraMove CameraMove;

	private UISprite _sprite;

	public GameObject o_item1;
	public GameObject o_item2;
	public GameObject o_item3;
	public GameObject o_item4;
	public GameObject o_item5;
	public GameObject o_item6;
	public GameObject o_item7;
	public GameObject o_item8;

	GameObject[] items = new GameObject[8];

	int[] namber = new int[] { 0, 1, 2, 3, 4, 5, 6, 7 };

	public GameObject item_i;
	public GameObject item_i2;
	public GameObject used;
	public GameObject used_i;

	/// <summary>
	/// Zero-based slot index into takara_master.charas and items.
	/// </summary>
	int self_number = 0;

	bool umidashi;

	GameObject oya;
	takara_base takara_base;
	score_total score_t;


	public Vector3 offset = new Vector3(0f, 0.218f, 0f);
	private Vector3 offset_used = new Vector3(0f, 0.01f, 0f);

	Vector3 clickPosition;
	Vector3 screenToWorldPointPosition;

	Ray ray;
	RaycastHit hit;


	takara_master takara_master;


	int i_number_k;
	/// <summary>
	/// One-based slot number, used in object names and the PlayerPrefs key.
	/// </summary>
	int i_number;
	DragRigidbody DragRigidbody;

	public GameObject modiri_s;
	GameObject modiri_s_i;

	public GameObject dara_s;
	GameObject dara_s_i;

	hukidashi_m hukidashi_m;

	// Use this for initialization
	void Start()
	{
		score_t = GameObject.Find("score").GetComponent<score_total>();

		items[0] = o_item1;
		items[1] = o_item2;
		items[2] = o_item3;
		items[3] = o_item4;
		items[4] = o_item5;
		items[5] = o_item6;
		items[6] = o_item7;
		items[7] = o_item8;

		takara_master = GameObject.Find("takara").GetComponent<takara_master>();

		_sprite = GetComponent<UISprite>();

		CameraMove = GameObject.Find("camera_maneger").GetComponent<CameraMove>();
		hukidashi_m = GameObject.Find("hukidashi_m").GetComponent<hukidashi_m>();

		used_keisan();

		oya = (transform.parent).gameObject.transform.parent.gameObject;
		takara_base = oya.GetComponent<takara_base>();

		ochi();

		// While an item mode is active, each slot other than the held item is dimmed and flagged
		// so Update restores it when the mode ends.
		if (score_t.item_mode != 0)
		{
			if (DragRigidbody.item_mot != i_number)
			{
				col_modori = true;
				used_syori2();
			}
		}

	}

	void used_keisan()
	{
		foreach (int number in namber)
		{
			// For an object named item3 the match comes at number 2, giving self_number 2 and
			// i_number 3.
			i_number_k = (number + 1);
			if (transform.name == "item" + i_number_k)
			{
				item_i = items[number];
				self_number = number;
				i_number = (number + 1);

				if (takara_master.charas[number] == 2 || takara_master.charas[number] == 3 || takara_master.charas[number] == 4) //一回使用 or 持ち込み
				{
					used_syori();
				}
			}
		}
	}


	//1回使用だった場合
	void used_syori()
	{
		_sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f); //色を暗く
		used_i = Instantiate(used) as GameObject;
		used_i.transform.parent = transform;
		used_i.transform.position = transform.position + offset_used;
	}
	void used_syori2()
	{
		_sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f); //色を暗く
		if (used_i != null)
		{
			Destroy(used_i);
		}
	}

	void used_syori3()
	{
		_sprite.color = new Color(1f, 1f, 1f, 1f);
		// Rerunning the name match puts the used marker back on slots still marked 2, 3 or 4.
		used_keisan();
	}

	void return_syori()
	{
		col_modori = true;
		CameraMove.cansel_cam();
		Destroy(used_i);
		// For slots 2 to 8 the helper object with the _pos suffix is reparented under the spawned
		// item; slot 1 skips this step.
		if (i_number == 2 || i_number == 3 || i_number == 4 || i_number == 5 || i_number == 6 || i_number == 7 || i_number == 8)
		{
			item_i2 = GameObject.Find("o_item" + i_number + "(Clone)");

			GameObject item_i3 = GameObject.Find("o_item" + i_number + "(Clone)_pos");
			item_i3.transform.parent = item_i2.transform;

		}
		else
		{
			item_i2 = GameObject.Find("o_item" + i_number + "(Clone)");
		}

		ochi();

		// Value 2 destroys the spawned item directly. Value 4 goes through DragRigidbody instead,
		// and slot 3 is handed back through the camera and floor path rather than destroyed.
		if (takara_master.charas[self_number] == 2)
		{
			Destroy(item_i2);
		}
		else if (takara_master.charas[self_number] == 4)
		{

			if (i_number == 3)
			{
				CameraMove.item_cansel = true;
				CameraMove.moto = false;
				CameraMove.chara_cam();

				//地面に戻す
				DragRigidbody.item_mot_flo();
			}
			else
			{
				if (i_number == 5)
				{
					DragRigidbody.c_mochi = 0;
				}

				if (hukidashi_m.hukidashi_f == true)
				{
					DragRigidbody.de_fuk();
				}
				else
				{
					hukidashi_m.cansel_totyuu = true;
					// cansel_totyuu is cleared again one second later by huki_hukatu.
					Invoke("huki_hukatu", 1f);
				}

				Destroy(item_i2);

				DragRigidbody.release_syori();
			}

		}

		takara_master.charas[self_number] = 1;
		// Persists the reset under item_f plus the slot number, for example item_f3.
		PlayerPrefs.SetInt("item_f" + i_number, 1);
	}

	void huki_hukatu()
	{
		hukidashi_m.cansel_totyuu = false;
	}

	bool col_modori;

	// Update is called once per frame
	void Update()
	{

		if (score_t.item_mode == 0 && col_modori == true)
		{
			col_modori = false;
			used_syori3();
		}
	}

	void OnClick()
	{
		print ("takara_master.charas[self_number]+"+takara_master.charas[self_number]);

		if (takara_master.charas[self_number] == 2 || takara_master.charas[self_number] == 4)
		{
			if (score_t.item_mode == 0)
			{
				if (ones == false)
				{
					ones = true;
					// ones blocks repeated clicks for one second until ones_f clears it.
					Invoke("ones_f", 1f);

					modiri_s_i = Instantiate(modiri_s) as GameObject;
					return_syori();
				}
			}
			else
			{
				ochi();
				// In item mode, only the slot matching the item DragRigidbody currently holds can
				// be returned.
				if (DragRigidbody.item_mot == i_number && ones == false)
				{
					ones = true;
					Invoke("ones_f", 1f);

					modiri_s_i = Instantiate(modiri_s) as GameObject;
					return_syori();
				}
			}
		}
	}

	bool ones;
	void ones_f()
	{
		ones = false;
	}


	void ochi()
	{

		// If several objects carry the tag, the last one found is kept.
		foreach (GameObject main in GameObject.FindGameObjectsWithTag("ochi_main"))
		{
			GameObject umi_i = main.transform.gameObject;
			DragRigidbody = umi_i.GetComponent<DragRigidbody>();
		}
	}

	void OnDrag(Vector2 delta) //動かす事によって
	{
		if (takara_master.charas[self_number] == 1 && transform.name == "item" + i_number)
		{
			if (score_t.item_mode == 0)
			{
				umi();
			}
		}
	}

	void umi()
	{
		// umidashi is set here and not cleared in this class, so a slot instance spawns its item
		// at most once.
		if (umidashi == false)
		{
			umidashi = true;

			dara_s_i = Instantiate(dara_s) as GameObject;

			CancelInvoke("return_syori");

			//マウスの座標にオブジェクトを移動
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			hit = new RaycastHit();
			//Z座標を移動の
			clickPosition = Input.mousePosition;
			// Uses the camera's z as the depth for ScreenToWorldPoint when nothing is hit.
			clickPosition.z = Camera.main.transform.position.z;
			screenToWorldPointPosition = Camera.main.ScreenToWorldPoint(clickPosition);

			//　クリックされた“マウスポインタの位置
			if (Physics.Raycast(ray, out hit, 100))
			{
				// A floor hit replaces that position with the hit point at z 0, raised by offset,
				// which is 0.218 on y by default.
				if (hit.collider.name == "yuka" || hit.collider.name == "yuka_col") //床に当たったら、そこからオフセット分上げる
				{
					clickPosition = hit.point; //他のモノにrayが当たった時その座標で取れる
					clickPosition.z = 0;
					screenToWorldPointPosition = clickPosition + offset;
				}

			}

			// item_i now refers to the spawned instance instead of the prefab.
			item_i = Instantiate(item_i) as GameObject;
			item_i.transform.position = screenToWorldPointPosition;

			//カメラ制御
			takara_base.shimeru();
			takara_base.zoom_out_end();
		}
	}

}
