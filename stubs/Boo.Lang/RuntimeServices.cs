// Stand-in for the Boo and UnityScript runtimes that Unity's script compiler linked in: the
// namespaces the scripts' using lines name, and RuntimeServices.op_Addition, which joins its two
// operands as text.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string left, string right) { return left + right; }

		public static string op_Addition(string left, object right) { return left + right; }

		public static string op_Addition(object left, string right) { return left + right; }
	}
}

namespace UnityScript.Lang
{
	/// <summary>Holds nothing: it only makes the namespace exist for the scripts' using lines.</summary>
	public static class Placeholder
	{
	}
}
