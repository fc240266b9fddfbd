/*
 * Immutable struct that pairs a display name with a getter and a setter delegate for one TValue
 * member of a TObject; only the constructor sets them.
 */
using System;
using System.Diagnostics;

namespace NorveVia.UI.Core.Expressions
{
    [DebuggerDisplay("{" + nameof(Name) + "}")]
    public struct PropertyAccessor<TObject, TValue>
    {

        public PropertyAccessor(string name, Func<TObject, TValue> getter, Action<TObject, TValue> setter)
        {
            this.Name = name;
            this.Getter = getter;
            this.Setter = setter;
        }

        public string Name { get; }

        public Func<TObject, TValue> Getter { get; }

        public Action<TObject, TValue> Setter { get; }
    }
}
