// Stand-in for the Boo / UnityScript runtime (Boo.Lang, UnityScript.Lang) that the scripts converted
// from UnityScript still name: the operators they call, and the namespaces their `using` lines name.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
		public static string op_Addition(string lhs, object rhs) { return lhs + rhs; }
		public static string op_Addition(object lhs, string rhs) { return lhs + rhs; }
		public static float UnboxSingle(object value) { return System.Convert.ToSingle(value); }
	}
}
// A namespace exists for `using` only when it holds a type: one empty marker each.
namespace Boo.Lang { public static class Builtins { } }
namespace UnityScript.Lang { public static class UnityBuiltins { } }
namespace com.ootii.Messages { public static class MessageDispatcher { } }
namespace UnityEngine.UI { public class Graphic { } }
namespace UnityEngine.EventSystems { public class EventSystem { } }
namespace UnityEngine.SocialPlatforms { public interface ISocialPlatform { } }
