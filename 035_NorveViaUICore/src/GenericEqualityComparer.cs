using System;
using System.Collections.Generic;

using NorveVia.UI.Core.Utility;

namespace NorveVia.UI.Core
{
	/// <summary>
	/// An equality comparer over two delegates, the type its callers create; it hands on to
	/// EqualityComparerFactory's comparer (the delegates see no null; the hash of null is 0).
	/// </summary>
	public sealed class GenericEqualityComparer<T> : IEqualityComparer<T>
	{
		public GenericEqualityComparer(Func<T, T, bool> equals, Func<T, int> getHashCode)
		{
			_comparer = EqualityComparerFactory<T>.Make(equals, getHashCode);
		}

		public bool Equals(T x, T y) => _comparer.Equals(x, y);

		public int GetHashCode(T obj) => _comparer.GetHashCode(obj);

		private readonly IEqualityComparer<T> _comparer;
	}
}
