/*
 * Spawns follow-up enemies near the player character. Start caches the zakochara child and the
 * stage manager. The first Update finds the character and picks b_pos or b_pos2 as the parent of
 * the spawn points, so child_keisan relies on that frame having run. When an enemy is cut,
 * child_keisan has two modes. In finite mode, once zakochara is empty, it spawns the next group,
 * sets a kaihou flag chosen by this object's name, or destroys this group. In mugen mode it
 * schedules a respawn of the same enemy kind. pos_kei and umidashi_f place the spawn at the point
 * nearest the character.
 */
using UnityEngine;
using System.Collections;

public class syoutai : MonoBehaviour
{

	private int count_child;
	public bool mugen;
	public bool master_umi;
	public float jikansa_f = 0.0f;
	private float jikansa_f2 = 0.0f;
	public float ran_pos = 5.0f;
	/// <summary>
	/// Delay drawn between jikansa_f and jikansa_f2 before an Invoke in mugen mode.
	/// </summary>
	private float ran_jikansa = 0.0f;

	public GameObject n_syoutai;
	private GameObject i_syoutai;
	public GameObject zako_yari;
	public GameObject zako_yumi;
	public GameObject zako_tume;
	public GameObject zako_debu;
	public GameObject zako_tumboss;

	public int st_no;

	private bool cahara_f;
	private chara_hyouji chara_hyouji;
	private GameObject b_pos;

	private GameObject b_pos2;
	private GameObject b_pos_child;
	private float kyori;
	/// <summary>
	/// Running minimum distance for pos_kei, where 0 means no candidate yet; umidashi_f sets it
	/// back to 0 so each search starts fresh.
	/// </summary>
	public float old_kyori;

	private Transform umi_name;

	private GameObject zakochara;
	private bool zako_ones;

	private GameObject ochi;

	private float run_posz;
	private float run_posx;

	private ochi_stage_m ochi_stage_m;

	public bool b_pos2_f;
	public bool ikumouzai_st;

	// Use this for initialization
	void Start()
	{
		zakochara = transform.FindChild("zakochara").gameObject;
		count_child = zakochara.transform.childCount;

		ochi_stage_m = GameObject.Find("stage_m").GetComponent<ochi_stage_m>();

		// Upper end of the mugen respawn delay, for example jikansa_f 2 gives a delay between 2
		// and 3.5 seconds.
		jikansa_f2 = jikansa_f + 1.5f; //範囲を広げたい

	}

	// Update is called once per frame
	void Update()
	{
		// These scene lookups run once, on the first frame, and later calls use the cached b_pos
		// and ochi.
		if (cahara_f == false)
		{
			cahara_f = true;
			chara_hyouji = GameObject.Find("cam_top").GetComponent<chara_hyouji>();
			ochi = chara_hyouji.chara_m;

			if (b_pos2_f == true)
			{
				b_pos = GameObject.Find("b_pos2");
			}
			else
			{
				b_pos = GameObject.Find("b_pos");
			}

		}




	}

	public void child_keisan(string kirimomi_name)  //敵が切られた時にここで受け止める
	{

		if (mugen == false)
		{
			// Recounted on each call because cut enemies leave zakochara; zako_ones then lets the
			// cleared-group branch run only once.
			count_child = zakochara.transform.childCount;   //子供が何人いるか
			if (count_child == 0 && master_umi == false)
			{
				if (zako_ones == false)
				{
					zako_ones = true;
					if (n_syoutai == null)
					{
						if (ikumouzai_st == true)
						{
							ochi_shinnyu_m st_1 = GameObject.Find("kabe_st").GetComponent<ochi_shinnyu_m>();
							// IndexOf equal to 0 means the name starts with that text, so a clone
							// named iku2(Clone) sets kaihou_no2.
							if (transform.name.IndexOf("iku1(Clone)") == 0)
							{
								st_1.kaihou_no1 = true;
							}
							else if (transform.name.IndexOf("iku2(Clone)") == 0)
							{
								st_1.kaihou_no2 = true;
							}
							else if (transform.name.IndexOf("iku3(Clone)") == 0)
							{
								st_1.kaihou_no3 = true;
							}
							else if (transform.name.IndexOf("iku4(Clone)") == 0)
							{
								st_1.kaihou_no4 = true;
							}
						}
					}
					else
					{
						pos_kei(b_pos, n_syoutai);
					}
				}
			}
			else if (count_child == 0 && master_umi == true && zako_ones == false)
			{
				zako_ones = true;
				// The flag and the Destroy happen only when stage_type is 3; otherwise zako_ones
				// is still set and nothing further happens.
				if (ochi_stage_m.stage_type == 3)
				{
					ochi_shinnyu_m st_1 = GameObject.Find("kabe_st").GetComponent<ochi_shinnyu_m>();
					if (transform.name.IndexOf("waka1(Clone)") == 0)
					{
						st_1.kaihou_no1 = true;
					}
					else if (transform.name.IndexOf("waka2(Clone)") == 0)
					{
						st_1.kaihou_no2 = true;
					}
					else if (transform.name.IndexOf("waka3(Clone)") == 0)
					{
						st_1.kaihou_no3 = true;
					}
					else if (transform.name.IndexOf("waka4(Clone)") == 0)
					{
						st_1.kaihou_no4 = true;
					}
					else if (transform.name.IndexOf("waka5(Clone)") == 0)
					{
						st_1.kaihou_no5 = true;
					}

					Destroy(this.gameObject);
				}
			}
		}
		else
		{

			// Names are matched by prefix; a name matching none of these schedules no respawn.
			if (kirimomi_name.IndexOf("k_yari") == 0)
			{
				ran_jikansa = Random.Range(jikansa_f, jikansa_f2);
				Invoke("yobidashi_yari", ran_jikansa);
			}
			else if (kirimomi_name.IndexOf("k_yumi") == 0)
			{
				ran_jikansa = Random.Range(jikansa_f, jikansa_f2);
				Invoke("yobidashi_yumi", ran_jikansa);
			}
			else if (kirimomi_name.IndexOf("k_tume") == 0) //つめ
			{
				ran_jikansa = Random.Range(jikansa_f, jikansa_f2);
				Invoke("yobidashi_tume", ran_jikansa);
			}
			else if (kirimomi_name.IndexOf("k_tumboss") == 0) //つめボス
			{
				ran_jikansa = Random.Range(jikansa_f, jikansa_f2);
				Invoke("yobidashi_tume_b", ran_jikansa);
			}
		}

	}

	void yobidashi_yari()
	{
		pos_kei(b_pos, zako_yari);
	}
	void yobidashi_yumi()
	{
		pos_kei(b_pos, zako_yumi);
	}
	void yobidashi_tume()
	{
		pos_kei(b_pos, zako_tume);
	}
	void yobidashi_tume_b()
	{
		pos_kei(b_pos, zako_tumboss);
	}

	public void pos_syoutai(GameObject z_pos_obj)
	{

		pos_kei(b_pos, z_pos_obj);

	}

	void pos_kei(GameObject b_posk, GameObject oz_pos_obj)
	{
		// Keeps the child nearest the character; distances 8, 3, 5 leave umi_name on the second
		// child with old_kyori 3.
		foreach (Transform child in b_posk.transform)
		{

			kyori = Vector3.Distance(ochi.transform.position, child.position);

			if (old_kyori == 0)
			{
				old_kyori = kyori;
				umi_name = child;
			}

			if (old_kyori > 0 && old_kyori > kyori)
			{
				old_kyori = kyori;
				umi_name = child;
			}

		}

		StartCoroutine(umidashi_f(jikansa_f, oz_pos_obj));

	}

	IEnumerator umidashi_f(float time, GameObject z_pos_ob)
	{

		old_kyori = 0;

		yield return new WaitForSeconds(time);

		i_syoutai = Instantiate(z_pos_ob) as GameObject;

		if (mugen == false)
		{
			run_posz = 0;
			run_posx = 0;
			// Finite spawns go under the scene root, while mugen spawns go under zakochara, so
			// they count as children again.
			i_syoutai.transform.parent = transform.root;
		}
		else
		{
			// Offset drawn from the span between ran_pos and -ran_pos; with 5 it scatters up to 5
			// units on x and z.
			run_posz = Random.Range(ran_pos, ran_pos * -1.0f);
			run_posx = Random.Range(ran_pos, ran_pos * -1.0f);

			GameObject retChild = transform.FindChild("zakochara").gameObject;
			i_syoutai.transform.parent = retChild.transform;
		}

		// Height is taken from the chosen spawn point unchanged.
		Vector3 fixpos = new Vector3(umi_name.position.x + run_posx, umi_name.position.y, umi_name.position.z + run_posz);

		i_syoutai.transform.position = fixpos;


	}



}
