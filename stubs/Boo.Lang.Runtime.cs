// Stand-in for Boo.Lang's RuntimeServices (UnityScript's runtime helpers), which no package serves:
// only the two members that the converted scripts call.
using System;
using System.Globalization;
using UnityEngine;

namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		/// <summary>UnityScript's + on a string and a value: the value's text joined on.</summary>
		public static string op_Addition(string lhs, object rhs) => lhs + Convert.ToString(rhs, CultureInfo.InvariantCulture);

		/// <summary>UnityScript's ==: numbers compare by value, and a Vector3 equals a number when
		/// each of its components does (a zero vector equals 0).</summary>
		public static bool EqualityOperator(object lhs, object rhs) {
			if (lhs is Vector3 v && rhs is IConvertible) {
				var n = Convert.ToSingle(rhs);
				return v == new Vector3(n, n, n);
			}
			if (lhs is IConvertible && rhs is IConvertible && !(lhs is string) && !(rhs is string)) {
				return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			}
			return Equals(lhs, rhs);
		}
	}
}
