// Stand-in for the Boo and UnityScript runtimes that the scripts, first written in UnityScript,
// still import: RuntimeServices.op_Addition joins two strings; UnityScript.Lang is only imported.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string left, string right) => left + right;
	}
}

namespace UnityScript.Lang
{
	internal static class Imported
	{
	}
}
