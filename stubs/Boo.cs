// Stand-in for Boo.Lang.Runtime.RuntimeServices, Boo's runtime (not served by NuGet here): the late-bound
// calls that the converted scripts make, done by reflection on fields and properties.
using System;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static void SetProperty (object target, string name, object value)
		{
			FieldInfo field = target.GetType().GetField(name);
			if (field != null)
				field.SetValue(target, Convert.ChangeType(value, field.FieldType));
			else
			{
				PropertyInfo property = target.GetType().GetProperty(name);
				property.SetValue(target, Convert.ChangeType(value, property.PropertyType));
			}
		}

		/// <summary>The operators that the scripts name, on numbers; a sum keeps the left operand's type.</summary>
		public static object InvokeBinaryOperator (string operatorName, object lhs, object rhs)
		{
			double a = Convert.ToDouble(lhs), b = Convert.ToDouble(rhs);
			switch (operatorName)
			{
				case "op_Addition": return Convert.ChangeType(a + b, lhs.GetType());
				case "op_Subtraction": return Convert.ChangeType(a - b, lhs.GetType());
				case "op_GreaterThanOrEqual": return a >= b;
				case "op_LessThanOrEqual": return a <= b;
			}
			throw new NotSupportedException(operatorName);
		}

		public static bool ToBool (object value) { return Convert.ToBoolean(value); }

		public static bool EqualityOperator (object lhs, object rhs) { return Equals(lhs, rhs); }
	}
}
