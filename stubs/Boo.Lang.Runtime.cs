// Stand-in for Boo.Lang's RuntimeServices (UnityScript's runtime helpers), which no package serves:
// only the member that the converted scripts call.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		/// <summary>UnityScript's + on a string and a value: the value's text joined on.</summary>
		public static string op_Addition(string lhs, object rhs) => lhs + Convert.ToString(rhs, CultureInfo.InvariantCulture);
	}
}
