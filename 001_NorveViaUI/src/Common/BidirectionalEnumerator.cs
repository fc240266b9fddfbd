/*
 * Walks an indexed list forward and backward from a position that starts at the first element
 * rather than before it, so Current can be read at once on a non-empty list.
 */
using System.Collections.Generic;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Common;

public class BidirectionalEnumerator<T>
{
    private readonly IList<T> _enumerable;
    private int CurrentIndex { get; set; }

    public BidirectionalEnumerator(IList<T> enumerable)
    {
        Guard.ArgumentIsNotNull(enumerable);
        _enumerable = enumerable;
    }

    public T Current
    {
        get
        {
            // Fails on an empty list, where no index is in range.
            Guard.Assert(CurrentIndex >= 0 && CurrentIndex < _enumerable.Count);
            return _enumerable[CurrentIndex];
        }
    }

    public bool MoveNext()
    {
        // At the last element the index stays where it is and false is returned; with three items,
        // two MoveNext calls succeed and the third fails.
        if (CurrentIndex + 1 < _enumerable.Count)
        {
            CurrentIndex++;
            return true;
        }

        return false;
    }

    public bool MovePrevious()
    {
        if (CurrentIndex - 1 >= 0)
        {
            CurrentIndex--;
            return true;
        }

        return false;
    }

    public void Reset()
    {
        CurrentIndex = 0;
    }
}
