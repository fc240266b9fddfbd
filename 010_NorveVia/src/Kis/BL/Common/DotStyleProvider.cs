using System;
using NorveVia.Kis.BL.Contracts;
using NorveVia.UI.Framework.Disposables;

namespace NorveVia.Kis.BL.Common
{
    /// <summary>
    /// The style that steps built inside a WithNewStyle block are drawn with in the scenario graph (the provider
    /// builds its step groups under one colour each). The style is per thread, since a scenario is built on one.
    /// </summary>
    internal static class DotStyleProvider
    {
        [ThreadStatic]
        private static DotStyle _current;

        /// <summary>
        /// Null outside every WithNewStyle block: the default style.
        /// </summary>
        public static DotStyle Current => _current;

        /// <summary>
        /// Sets the style until the returned object is disposed, which puts the enclosing style back.
        /// </summary>
        public static IDisposable WithNewStyle(string color)
        {
            var previous = _current;
            _current = new DotStyle(color);
            return Disposable.Create(() => _current = previous);
        }
    }
}
