/*
 * Deactivates its GameObject in LateUpdate on any frame where the particle system on the same
 * object is not playing, so a finished effect switches itself off.
 */
using UnityEngine;

public class particle_deactive : MonoBehaviour
{
	
	
	private ParticleSystem ParticleSystem;



	private void Start()
	{
		ParticleSystem = this.gameObject.GetComponent<ParticleSystem>();
		
	}

	
	// Update is called once per frame
	private void LateUpdate()
	{
		if (!ParticleSystem.isPlaying)
		{
		 this.gameObject.SetActive(false);
		}


	}
}
