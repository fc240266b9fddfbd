/*
 * Event arguments carrying one typed value, fixed at construction because the setter is private.
 */
using System;

namespace NorveVia.UI.Core.Events
{
    public class DataEventArgs<TData> : EventArgs
    {
        public DataEventArgs( TData value )
        {
            Value = value;
        }

        public TData Value { get; private set; }
    }
}
