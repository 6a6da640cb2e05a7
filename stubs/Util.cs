// Stands in for the SDK's helpers (Gallerex.Sdk.Util): copying a record, ordering for the
// comparators, the csv columns and the level curve.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace Gallerex.Sdk.Util
{
	public enum SortOrder
	{
		Ascending,
		Descending,
	}

	public static class Util
	{
		/// <summary>
		/// Copies the state of src into dst and returns dst. Objects, lists and arrays that src
		/// holds are copied too, so dst shares nothing that can be edited with src.
		/// </summary>
		public static T Copy<T>(T src, T dst)
		{
			CopyFields(src, dst, src.GetType());
			return dst;
		}

		private static void CopyFields(object src, object dst, System.Type type)
		{
			for (; type != null && type != typeof(object); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					field.SetValue(dst, DeepCopy(field.GetValue(src)));
				}
			}
		}

		private static object DeepCopy(object value)
		{
			if (value == null || value is string || value is Delegate || value.GetType().IsValueType)
			{
				return value;
			}
			if (value is Array array)
			{
				Array arrayCopy = (Array)array.Clone();
				for (int i = 0; i < arrayCopy.Length; ++i)
				{
					arrayCopy.SetValue(DeepCopy(array.GetValue(i)), i);
				}
				return arrayCopy;
			}
			object copy = FormatterServices.GetUninitializedObject(value.GetType());
			CopyFields(value, copy, value.GetType());
			return copy;
		}
	}

	/// <summary>
	/// Base of the record comparators: orders two values by the chosen sort order.
	/// </summary>
	public class Comparator
	{
		public SortOrder SortOrder { get; set; }

		public static int compare(int x, int y, SortOrder sortOrder)
		{
			return Order(x.CompareTo(y), sortOrder);
		}

		public static int compare(float x, float y, SortOrder sortOrder)
		{
			return Order(x.CompareTo(y), sortOrder);
		}

		public static int compare(DateTime x, DateTime y, SortOrder sortOrder)
		{
			return Order(x.CompareTo(y), sortOrder);
		}

		public static int compare(string x, string y, SortOrder sortOrder)
		{
			return Order(string.CompareOrdinal(x, y), sortOrder);
		}

		private static int Order(int result, SortOrder sortOrder)
		{
			return sortOrder == SortOrder.Descending ? -result : result;
		}
	}

	public static class CSVParser
	{
		/// <summary>
		/// Writes the ids as one comma-separated column, e.g. "1,2,3".
		/// </summary>
		public static string restoreInt(List<int> list)
		{
			return string.Join(",", list);
		}
	}

	public static class Interpolator
	{
		/// <summary>
		/// The value p percent of the way from min to max.
		/// </summary>
		public static float GetInterpolator(float min, float max, float p)
		{
			return min + (max - min) * p / 100.0f;
		}
	}
}
