using System;
using System.Collections.Generic;

using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core
{
	/// <summary>
	/// An equality comparer over two delegates: one tells whether two items are equal, the other
	/// gives an item's hash code. Two nulls are equal and a null never equals an item, so the
	/// delegates see no null; the hash of null is 0.
	/// </summary>
	public sealed class GenericEqualityComparer<T> : IEqualityComparer<T>
	{
		public GenericEqualityComparer(Func<T, T, bool> equals, Func<T, int> getHashCode)
		{
			equals.ArgumentIsNotNull();
			getHashCode.ArgumentIsNotNull();
			_equals = equals;
			_getHashCode = getHashCode;
		}

		public bool Equals(T x, T y)
		{
			if (x == null || y == null)
			{
				return x == null && y == null;
			}

			return _equals(x, y);
		}

		public int GetHashCode(T obj) => obj == null ? 0 : _getHashCode(obj);

		private readonly Func<T, T, bool> _equals;
		private readonly Func<T, int> _getHashCode;
	}
}
