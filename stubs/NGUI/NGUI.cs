// Replacement for the NGUI widgets the scripts use: a label's text, a sprite's colour and a slider's
// value, kept between 0 and 1 (sliderValue is NGUI's older name for it). Nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
	public Color color = Color.white;
}

public class UISprite : MonoBehaviour
{
	public Color color = Color.white;
}

public class UISlider : MonoBehaviour
{
	float current;
	public float value { get { return current; } set { current = Mathf.Clamp01(value); } }
	public float sliderValue { get { return current; } set { this.value = value; } }
}
