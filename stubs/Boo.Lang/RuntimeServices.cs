// A stand-in of Boo's runtime services, for running the scripts of src/ here: only what they call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) => lhs + rhs;
	}
}
