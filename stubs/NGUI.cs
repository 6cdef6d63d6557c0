// Stand-in for NGUI (the menus' UI kit): widgets that hold what the player would see (text, font,
// sprite, colour, slider value); nothing is drawn. A click is the host sending `OnClick`.
using UnityEngine;

public class UIFont : MonoBehaviour { }

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public float alpha { get { return color.a; } set { color.a = value; } }
}

public class UILabel : UIWidget
{
	public string text = "";
	public UIFont font;
}

public class UISprite : UIWidget { public string spriteName = ""; }
public class UISlicedSprite : UISprite { }
public class UITexture : UIWidget { public Texture mainTexture; public Material material; }
public class UIPanel : MonoBehaviour { public Vector4 clipRange; }
public class SpringPanel : MonoBehaviour { public Vector3 target; }
public class UISlider : MonoBehaviour { public float sliderValue; }
/// <summary>Scales its target (itself unless set) while the button is pressed; back to its own scale on release.</summary>
public class UIButtonScale : MonoBehaviour
{
	public Transform tweenTarget;
	public Vector3 pressed = new Vector3(1.05f, 1.05f, 1.05f);
	Vector3 mScale;
	bool mStarted;
	public void OnPress(bool isPressed)
	{
		if (!mStarted) { mStarted = true; if (tweenTarget == null) tweenTarget = transform; mScale = tweenTarget.localScale; }
		tweenTarget.localScale = isPressed ? Vector3.Scale(mScale, pressed) : mScale;
	}
}

/// <summary>Hands the clicks on its object to whoever listens (`UIEventListener.Get(go).onClick`).</summary>
public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public VoidDelegate onClick;
	void OnClick() { if (onClick != null) onClick(gameObject); }
	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		return listener != null ? listener : go.AddComponent<UIEventListener>();
	}
}
