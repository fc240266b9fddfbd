using System;

namespace NorveVia.UI.Core.Events;

/// <summary>
/// Simple typed event arguments carrying a single value.
/// </summary>
public class DataEventArgs<TData> : EventArgs
{
    public DataEventArgs(TData value)
    {
        Value = value;
    }

    /// <summary>
    /// The setter is private, so the value is fixed once the arguments are built.
    /// </summary>
    public TData Value { get; private set; }
} // class DataEventArgs
