// Stand-in for ex2D (2D sprite kit): a sprite animation records what it plays, as the engine's
// Animation does; nothing is drawn. Also the namespaces that the scripts' `using` lines name.
using UnityEngine;

public class exSpriteAnimation : MonoBehaviour
{
	public void Play(string name)
	{
		Engine.animations.Add(gameObject.name + ":" + name);
	}
}

namespace ex2D { public class exSprite { } }
namespace ex2D.Math { public static class exMath { } }
namespace ex2D.Detail { public static class exDetail { } }
