using System;

namespace NorveVia.UI.Framework.IoC.Injection
{
    /// <summary>
    /// A constructor value of <see cref="InjectionConstructor"/> that the container resolves, by type
    /// and optional registration name, when it builds the instance.
    /// </summary>
    public class ResolvedParameter
    {
        public ResolvedParameter(Type parameterType, string name = null)
        {
            ParameterType = parameterType ?? throw new ArgumentNullException(nameof(parameterType));
            Name = name;
        }

        public Type ParameterType { get; }

        public string Name { get; }
    }

    /// <inheritdoc cref="ResolvedParameter"/>
    public class ResolvedParameter<T> : ResolvedParameter
    {
        public ResolvedParameter(string name = null) : base(typeof(T), name)
        {
        }
    }
}
