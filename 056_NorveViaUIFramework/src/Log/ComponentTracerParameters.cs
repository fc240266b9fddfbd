/*
 * Carries settings for one traced component: its name plus a prefix and a hash delegate, each
 * paired with a source object. By default the prefix is the runtime type name, the hash is
 * GetHashCode text, and both sources are null.
 */
namespace NorveVia.UI.Framework.Log
{
    using System;

    public sealed class ComponentTracerParameters
    {
        public string TraceComponent { get; set; }

        public ComponentTracerParameters(string traceComponent)
        {
            TraceComponent = traceComponent;

            PrefixFunc = o => o.GetType().Name;
            PrefixSource = null;
            HashFunc = o => o.GetHashCode().ToString();
            HashSource = null;
        }

        public Func<object, string> PrefixFunc { get; set; }
        public object PrefixSource { get; set; }

        public Func<object, string> HashFunc { get; set; }
        public object HashSource { get; set; }
    }
}
