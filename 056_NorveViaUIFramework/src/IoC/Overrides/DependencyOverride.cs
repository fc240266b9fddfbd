using System;

namespace NorveVia.UI.Framework.IoC.Overrides
{
    /// <summary>
    /// Gives <see cref="Value"/> to every constructor parameter of type <see cref="DependencyType"/>.
    /// </summary>
    public class DependencyOverride : ResolverOverride
    {
        public DependencyOverride(Type dependencyType, object value)
        {
            DependencyType = dependencyType ?? throw new ArgumentNullException(nameof(dependencyType));
            Value = value;
        }

        /// <summary>
        /// Overrides the parameters of the value's own type.
        /// </summary>
        public DependencyOverride(object value) : this(value?.GetType(), value)
        {
        }

        public Type DependencyType { get; }

        public object Value { get; }

        public override bool TryGetOverride(Type ownerType, Type dependencyType, string name, out object value)
        {
            if (AppliesTo(ownerType) && dependencyType == DependencyType)
            {
                value = Value;
                return true;
            }

            value = null;
            return false;
        }
    }

    /// <summary>
    /// Gives <paramref name="value"/> to every constructor parameter of type <typeparamref name="T"/>.
    /// </summary>
    public class DependencyOverride<T> : DependencyOverride
    {
        public DependencyOverride(T value) : base(typeof(T), value)
        {
        }

        private readonly Func<T> _valueProvider;

        /// <summary>
        /// The value is asked of <paramref name="valueProvider"/> at each resolve that uses the override.
        /// </summary>
        public DependencyOverride(Func<T> valueProvider) : base(typeof(T), null)
        {
            _valueProvider = valueProvider ?? throw new ArgumentNullException(nameof(valueProvider));
        }

        public override bool TryGetOverride(Type ownerType, Type dependencyType, string name, out object value)
        {
            if (!base.TryGetOverride(ownerType, dependencyType, name, out value))
            {
                return false;
            }

            if (_valueProvider != null)
            {
                value = _valueProvider();
            }

            return true;
        }
    }
}
