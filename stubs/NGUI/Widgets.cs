/*
 * Stand-in for NGUI: the widgets the scripts set (colour and alpha, label text and font, sprite
 * name and fill, slider value) and UICamera.currentCamera. NGUI delivers a tap on a widget as
 * OnClick to its GameObject, and a button bound to a method as that method's call; the host does
 * both through SendMessage.
 */
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;

	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}
}

public class UILabel : UIWidget
{
	public string text = "";
	public Font trueTypeFont;
}

public class UISprite : UIWidget
{
	public string spriteName = "";
	public float fillAmount = 1f;
}

public class UISlider : MonoBehaviour
{
	public float value;
}

public class UICamera : MonoBehaviour
{
	/// <summary>The camera that took the last touch: the UI camera, else the main one.</summary>
	public static Camera currentCamera
	{
		get
		{
			UICamera ui = FindObjectOfType<UICamera>();
			return ui != null ? ui.GetComponent<Camera>() : Camera.main;
		}
	}
}
