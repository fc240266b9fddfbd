using System;

namespace NorveVia.UI.Framework.IoC.Injection
{
    /// <summary>
    /// Picks the constructor whose parameters take the given values, in order. A value may be a
    /// <see cref="ResolvedParameter"/> (resolved from the container at build time) or any object that
    /// is passed as it is.
    /// </summary>
    public class InjectionConstructor : InjectionMember
    {
        public InjectionConstructor(params object[] parameterValues)
        {
            ParameterValues = parameterValues ?? Array.Empty<object>();
        }

        internal object[] ParameterValues { get; }
    }
}
