/*
 * Fixed-size ring of recent elements that several threads can add to without locking.
 */
using System.Threading;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Exceptions.Diagnostics;

public sealed class ConcurrentCircularBuffer<T>
{
	private readonly T[] _elements;
	private readonly int _length;
	private          int _currentIndex = -1;

	public ConcurrentCircularBuffer(int length)
	{
		Guard.Argument(length > 0, null, "length > 0");

		_length   = length;
		_elements = new T[_length];
	}

	public void Add(T element)
	{
		int expectedIndex;
		int newIndex;
		do
		{
			expectedIndex = _currentIndex;
			newIndex      = (expectedIndex + 1) % _length;
			
		} while (Interlocked.CompareExchange(ref _currentIndex, newIndex, expectedIndex) != expectedIndex);

		_elements[newIndex] = element;
	}
}
