using System.Collections.Generic;

namespace Utils
{
	public static class ArrayUtils
	{
		/// <summary>
		/// The items, comma-separated in brackets, for the log.
		/// </summary>
		public static string ArrayString<T>(this IEnumerable<T> items)
		{
			return "[" + string.Join(", ", items) + "]";
		}
	}
}
