// Stand-in for two script runtimes (UnityScript.Lang and Boo.Lang.Runtime): the helpers that the
// scripts call, written from their calls. Not the runtimes' code.
using System;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	/// <summary>
	/// A script's growing array, in push order.
	/// </summary>
	public class Array
	{
		private readonly List<object> mItems = new List<object>();

		public void Push(object value)
		{
			this.mItems.Add(value);
		}

		public int length
		{
			get { return this.mItems.Count; }
		}

		public object this[int index]
		{
			get { return this.mItems[index]; }
		}
	}

	public static class UnityBuiltins
	{
		/// <summary>
		/// The leading whole number of the text ("45.3" gives 45), 0 when there is none.
		/// </summary>
		public static int parseInt(string value)
		{
			string text = value.Trim();
			int end = text.StartsWith("-") || text.StartsWith("+") ? 1 : 0;
			while (end < text.Length && char.IsDigit(text[end]))
			{
				end++;
			}
			int number;
			return int.TryParse(text.Substring(0, end), out number) ? number : 0;
		}

		/// <summary>
		/// The whole part.
		/// </summary>
		public static int parseInt(float value)
		{
			return (int)value;
		}
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>
		/// Equal values: null only equals null, and numbers compare by value.
		/// </summary>
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null || rhs == null)
			{
				return lhs == rhs;
			}
			if (RuntimeServices.IsNumber(lhs) && RuntimeServices.IsNumber(rhs))
			{
				return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			}
			return lhs.Equals(rhs);
		}

		private static bool IsNumber(object value)
		{
			return value is int || value is float || value is double || value is long || value is short || value is byte || value is decimal;
		}

		public static float UnboxSingle(object value)
		{
			return Convert.ToSingle(value);
		}

		/// <summary>
		/// The value as that type; a string is the value's text.
		/// </summary>
		public static object Coerce(object value, Type toType)
		{
			if (toType == typeof(string))
			{
				return value == null ? null : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
			}
			return Convert.ChangeType(value, toType);
		}
	}
}
