// Stand-in for the Microsoft.VisualBasic runtime (Microsoft.VisualBasic.CompilerServices), which Debian's Mono lacks:
// only the members 001 calls, with the VB rules they stand for.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Microsoft.VisualBasic.CompilerServices
{
	public sealed class Conversions
	{
		private Conversions()
		{
		}

		public static string ToString(object Value)
		{
			if (Value == null)
			{
				return null;
			}
			if (Value is DateTime)
			{
				DateTime d = (DateTime)Value;
				if (d.TimeOfDay.Ticks == d.Ticks || d.Date == new DateTime(1899, 12, 30))
				{
					return d.ToString("T");
				}
				return d.TimeOfDay.Ticks == 0 ? d.ToString("d") : d.ToString("G");
			}
			if (Value is double || Value is float)
			{
				return ((IFormattable)Value).ToString("R", null);
			}
			if (Value is bool)
			{
				return (bool)Value ? "True" : "False";
			}
			if (Value is char[])
			{
				return new string((char[])Value);
			}
			return Value.ToString();
		}

		public static bool ToBoolean(object Value)
		{
			if (Value == null)
			{
				return false;
			}
			if (Value is bool)
			{
				return (bool)Value;
			}
			string s = Value as string;
			if (s != null)
			{
				if (string.Equals(s.Trim(), "True", StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
				if (string.Equals(s.Trim(), "False", StringComparison.OrdinalIgnoreCase))
				{
					return false;
				}
			}
			return ToDouble(Value) != 0.0;
		}

		public static double ToDouble(object Value)
		{
			if (Value == null)
			{
				return 0.0;
			}
			if (Value is bool)
			{
				return (bool)Value ? -1.0 : 0.0;
			}
			string s = Value as string;
			if (s != null)
			{
				double d;
				if (TryParseNumber(s, out d))
				{
					return d;
				}
				throw new InvalidCastException(string.Format("Conversion from string \"{0}\" to type 'Double' is not valid.", s));
			}
			if (Value is IConvertible && !(Value is DateTime) && !(Value is char))
			{
				return Convert.ToDouble(Value, CultureInfo.CurrentCulture);
			}
			throw new InvalidCastException(string.Format("Conversion from type '{0}' to type 'Double' is not valid.", Value.GetType().Name));
		}

		public static long ToLong(object Value)
		{
			if (Value is long || Value is int || Value is short || Value is byte || Value is sbyte || Value is ushort || Value is uint)
			{
				return Convert.ToInt64(Value);
			}
			return checked((long)Math.Round(ToDouble(Value), MidpointRounding.ToEven));
		}

		public static int ToInteger(object Value)
		{
			return checked((int)ToLong(Value));
		}

		public static DateTime ToDate(object Value)
		{
			if (Value == null)
			{
				return default(DateTime);
			}
			if (Value is DateTime)
			{
				return (DateTime)Value;
			}
			string s = Value as string;
			DateTime d;
			if (s != null && DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.NoCurrentDateDefault, out d))
			{
				return d;
			}
			throw new InvalidCastException(string.Format("Conversion from {0} to type 'Date' is not valid.", s != null ? "string \"" + s + "\"" : "type '" + Value.GetType().Name + "'"));
		}

		internal static bool TryParseNumber(string s, out double d)
		{
			s = s.Trim();
			if (s.StartsWith("&H", StringComparison.OrdinalIgnoreCase))
			{
				long l;
				bool ok = long.TryParse(s.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out l);
				d = l;
				return ok;
			}
			return double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands | NumberStyles.AllowCurrencySymbol, CultureInfo.CurrentCulture, out d);
		}

		internal static object ChangeType(object Value, Type target)
		{
			if (Value == null)
			{
				return target.IsValueType ? Activator.CreateInstance(target) : null;
			}
			if (target.IsInstanceOfType(Value))
			{
				return Value;
			}
			if (target == typeof(string))
			{
				return ToString(Value);
			}
			if (target == typeof(bool))
			{
				return ToBoolean(Value);
			}
			if (target == typeof(DateTime))
			{
				return ToDate(Value);
			}
			if (target == typeof(char) && Value is string && ((string)Value).Length > 0)
			{
				return ((string)Value)[0];
			}
			if (target.IsEnum)
			{
				return Enum.ToObject(target, ToLong(Value));
			}
			if (target == typeof(double) || target == typeof(float) || target == typeof(decimal))
			{
				return Convert.ChangeType(ToDouble(Value), target, CultureInfo.InvariantCulture);
			}
			if (target.IsPrimitive)
			{
				return Convert.ChangeType(ToLong(Value), target, CultureInfo.InvariantCulture);
			}
			throw new InvalidCastException(string.Format("Conversion from type '{0}' to type '{1}' is not valid.", Value.GetType().Name, target.Name));
		}
	}

	public sealed class ProjectData
	{
		[ThreadStatic]
		private static Exception m_error;

		private ProjectData()
		{
		}

		public static void SetProjectError(Exception ex)
		{
			m_error = ex;
		}

		public static void ClearProjectError()
		{
			m_error = null;
		}
	}

	public sealed class Operators
	{
		private Operators()
		{
		}

		public static int CompareString(string Left, string Right, bool TextCompare)
		{
			if ((object)Left == Right)
			{
				return 0;
			}
			if (Left == null)
			{
				return Right.Length == 0 ? 0 : -1;
			}
			if (Right == null)
			{
				return Left.Length == 0 ? 0 : 1;
			}
			int r = TextCompare ? CultureInfo.CurrentCulture.CompareInfo.Compare(Left, Right, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) : string.CompareOrdinal(Left, Right);
			return Math.Sign(r);
		}

		public static bool ConditionalCompareObjectEqual(object Left, object Right, bool TextCompare)
		{
			return CompareObject(Left, Right, TextCompare) == 0;
		}

		public static bool ConditionalCompareObjectGreater(object Left, object Right, bool TextCompare)
		{
			return CompareObject(Left, Right, TextCompare) > 0;
		}

		public static bool ConditionalCompareObjectLess(object Left, object Right, bool TextCompare)
		{
			return CompareObject(Left, Right, TextCompare) < 0;
		}

		private static int CompareObject(object Left, object Right, bool TextCompare)
		{
			bool ls = Left == null || Left is string || Left is char;
			bool rs = Right == null || Right is string || Right is char;
			if (ls && rs)
			{
				return CompareString(Left == null ? null : Left.ToString(), Right == null ? null : Right.ToString(), TextCompare);
			}
			if (Left is DateTime && Right is DateTime)
			{
				return ((DateTime)Left).CompareTo(Right);
			}
			if (IsIntegral(Left) && IsIntegral(Right))
			{
				return Convert.ToDecimal(Left ?? 0).CompareTo(Convert.ToDecimal(Right ?? 0));
			}
			return Conversions.ToDouble(Left).CompareTo(Conversions.ToDouble(Right));
		}

		private static bool IsIntegral(object o)
		{
			return o == null || o is byte || o is sbyte || o is short || o is ushort || o is int || o is uint || o is long || o is ulong || o is decimal;
		}
	}

	public sealed class Versioned
	{
		private Versioned()
		{
		}

		public static bool IsNumeric(object Expression)
		{
			if (Expression is bool || Expression is byte || Expression is sbyte || Expression is short || Expression is ushort || Expression is int || Expression is uint || Expression is long || Expression is ulong || Expression is float || Expression is double || Expression is decimal)
			{
				return true;
			}
			string s = Expression is char ? Expression.ToString() : Expression is char[] ? new string((char[])Expression) : Expression as string;
			double d;
			return s != null && Conversions.TryParseNumber(s, out d);
		}
	}

	public sealed class NewLateBinding
	{
		private NewLateBinding()
		{
		}

		public static object LateGet(object Instance, Type Type, string MemberName, object[] Arguments, string[] ArgumentNames, Type[] TypeArguments, bool[] CopyBack)
		{
			if (Instance == null)
			{
				throw new NullReferenceException(string.Format("Object variable or With block variable not set ({0}).", MemberName));
			}
			Type type = Type ?? Instance.GetType();
			Arguments = Arguments ?? new object[0];
			const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.IgnoreCase;
			foreach (bool narrowing in new[] { false, true })
			{
				foreach (MemberInfo m in type.GetMember(MemberName, MemberTypes.Method | MemberTypes.Property | MemberTypes.Field, flags))
				{
					if (m is FieldInfo && Arguments.Length == 0)
					{
						return ((FieldInfo)m).GetValue(Instance);
					}
					MethodBase method = m is PropertyInfo ? ((PropertyInfo)m).GetGetMethod() : m as MethodInfo;
					object[] args = method == null ? null : BindArguments(method.GetParameters(), Arguments, narrowing);
					if (args != null)
					{
						return method.Invoke(Instance, args);
					}
				}
			}
			throw new MissingMemberException(string.Format("Public member '{0}' on type '{1}' not found.", MemberName, type.Name));
		}

		public static void LateSet(object Instance, Type Type, string MemberName, object[] Arguments, string[] ArgumentNames, Type[] TypeArguments)
		{
			if (Instance == null)
			{
				throw new NullReferenceException(string.Format("Object variable or With block variable not set ({0}).", MemberName));
			}
			Type type = Type ?? Instance.GetType();
			const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.IgnoreCase;
			object value = Arguments[Arguments.Length - 1];
			object[] index = Arguments.Take(Arguments.Length - 1).ToArray();
			foreach (MemberInfo m in type.GetMember(MemberName, MemberTypes.Property | MemberTypes.Field, flags))
			{
				if (m is FieldInfo && index.Length == 0)
				{
					((FieldInfo)m).SetValue(Instance, Conversions.ChangeType(value, ((FieldInfo)m).FieldType));
					return;
				}
				PropertyInfo p = m as PropertyInfo;
				MethodInfo setter = p == null ? null : p.GetSetMethod();
				object[] args = setter == null ? null : BindArguments(setter.GetParameters(), index.Concat(new[] { value }).ToArray(), true);
				if (args != null)
				{
					setter.Invoke(Instance, args);
					return;
				}
			}
			throw new MissingMemberException(string.Format("Public member '{0}' on type '{1}' not found.", MemberName, type.Name));
		}

		private static object[] BindArguments(ParameterInfo[] parameters, object[] arguments, bool narrowing)
		{
			bool paramArray = parameters.Length > 0 && parameters[parameters.Length - 1].IsDefined(typeof(ParamArrayAttribute), false);
			int fixedCount = paramArray ? parameters.Length - 1 : parameters.Length;
			if (arguments.Length < fixedCount || (!paramArray && arguments.Length > fixedCount))
			{
				return null;
			}
			object[] result = new object[parameters.Length];
			try
			{
				for (int i = 0; i < fixedCount; i++)
				{
					result[i] = Bind(arguments[i], parameters[i].ParameterType, narrowing);
				}
				if (paramArray)
				{
					Type elementType = parameters[fixedCount].ParameterType.GetElementType();
					Array rest = Array.CreateInstance(elementType, arguments.Length - fixedCount);
					for (int i = fixedCount; i < arguments.Length; i++)
					{
						rest.SetValue(Bind(arguments[i], elementType, narrowing), i - fixedCount);
					}
					result[fixedCount] = rest;
				}
			}
			catch (InvalidCastException)
			{
				return null;
			}
			return result;
		}

		private static object Bind(object argument, Type parameterType, bool narrowing)
		{
			if (argument == null ? !parameterType.IsValueType : parameterType.IsInstanceOfType(argument))
			{
				return argument;
			}
			if (!narrowing)
			{
				throw new InvalidCastException();
			}
			return Conversions.ChangeType(argument, parameterType);
		}
	}
}
