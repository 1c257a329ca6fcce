// A small working replacement for the NGUI user-interface kit: the label and slider that the
// game's scripts use. NGUI's event camera is the host's part: it sends OnClick/OnPress.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISlider : MonoBehaviour
{
	float value;

	/// <summary>Held in 0..1, as NGUI does.</summary>
	public float sliderValue
	{
		get { return value; }
		set { this.value = value < 0 ? 0 : value > 1 ? 1 : value; }
	}
}
