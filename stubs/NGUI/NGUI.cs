// Replacement for the NGUI widgets the scripts use: a label's text, a sprite's colour and a slider's
// value (sliderValue is NGUI's older name for the same value). Nothing is drawn.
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
	public float value;
	public float sliderValue { get { return value; } set { this.value = Mathf.Clamp01(value); } }
}
