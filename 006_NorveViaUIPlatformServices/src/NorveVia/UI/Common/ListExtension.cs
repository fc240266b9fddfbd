using System.Collections.Generic;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Common
{
	public static class ListExtension
	{
		/// <summary>
		/// Moves an item by deep copy; the list ends up holding a copy, not the original instance.
		/// </summary>
		public static void MoveItem<T>(this IList<T> list, int from, int to) where T : PragueStruct
		{
			Guard.ArgumentIsNotNull(list);
			// to may equal Count, meaning append at the end.
			Guard.Argument(from >= 0 && to >= 0 && from < list.Count && to < list.Count + 1);
			Guard.Argument(from != to);
			T saveItem = (T) list[from].DeepCopyStruct();
			list.RemoveAt(from);

			// After removal Count has shrunk by one, so to at or past the new Count appends.
			if (to >= list.Count)
			{
				list.Add(saveItem);
			}
			else
			{
				list.Insert(to, saveItem);
			}
		}

		public static BidirectionalEnumerator<T> GetBidirectionalEnumerator<T>(this IList<T> list)
		{
			return new BidirectionalEnumerator<T>(list);
		}
	}
}
