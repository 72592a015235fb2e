// Stands in for Boo's and UnityScript's runtime, which the compiled scripts call; it is not Boo.
// Boo.Lang comes with Boo.Lang.Runtime, and UnityScript with UnityScript.Lang.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) => lhs + rhs;

		public static string op_Addition(string lhs, object rhs) => lhs + rhs;

		public static string op_Addition(object lhs, string rhs) => lhs + rhs;
	}
}

namespace UnityScript.Lang
{
}
