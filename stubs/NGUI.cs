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
public class UIButtonScale : MonoBehaviour { }
