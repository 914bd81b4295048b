using UnityEngine;

/// <summary>
/// Shakes the camera while charging: for the time CatchShake is given, then back to its place.
/// </summary>
public class ShakeCamera : MonoBehaviour {
	public float haba = 0.05f;
	private Vector3 moto;
	private float jikan;

	void Start () {
		moto = transform.localPosition;
	}

	void Update () {
		if (jikan > 0) {
			jikan = jikan - Time.deltaTime;
			transform.localPosition = moto + new Vector3(Random.Range(-haba, haba), Random.Range(-haba, haba), 0);
		} else {
			transform.localPosition = moto;
		}
	}

	public void CatchShake(float t) {
		jikan = t;
	}
}
