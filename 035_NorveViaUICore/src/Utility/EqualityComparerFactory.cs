/*
 * Builds an IEqualityComparer<T> from two delegates, so callers can supply equality and hashing
 * inline instead of writing a comparer class.
 */
using System;
using System.Collections.Generic;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Utility
{
	public static class EqualityComparerFactory<T>
	{
		public static IEqualityComparer<T> Make(Func<T, T, bool> compareDelegate, Func<T, int> getHashCodeDelegate)
		{
			Guard.ArgumentIsNotNull(compareDelegate);
			Guard.ArgumentIsNotNull(getHashCodeDelegate);
			return new DelegatedEqualityComparer(compareDelegate, getHashCodeDelegate);
		}

		private class DelegatedEqualityComparer : IEqualityComparer<T>
		{
			private readonly Func<T, T, bool> _compareDelegate;
			private readonly Func<T, int> _getHashCodeDelegate;

			internal DelegatedEqualityComparer(Func<T, T, bool> compareDelegate, Func<T, int> getHashCodeDelegate)
			{
				_compareDelegate = compareDelegate;
				_getHashCodeDelegate = getHashCodeDelegate;
			}

			public bool Equals(T x, T y)
			{
				// The same reference, including two nulls, is equal, and exactly one null is
				// unequal. The compare delegate therefore only ever receives two non-null values.
				if (ReferenceEquals(x, y))
				{
					return true;
				}

				if (x == null || y == null)
				{
					return false;
				}

				return _compareDelegate(x, y);
			}

			/// <summary>
			/// Null hashes to 0 without calling the delegate.
			/// </summary>
			public int GetHashCode(T obj) => obj == null ? 0 : _getHashCodeDelegate(obj);
		}
	}
}
