using System;

namespace NorveVia.UI.Framework.IoC.Overrides
{
    /// <summary>
    /// Supplies a value for a constructor parameter in place of what the container would resolve. An
    /// override passed to Resolve applies throughout the object graph that the call builds.
    /// </summary>
    public abstract class ResolverOverride
    {
        private Type _targetType;

        /// <summary>
        /// Gives the value for the parameter <paramref name="name"/> of type
        /// <paramref name="dependencyType"/> of a constructor of <paramref name="ownerType"/>.
        /// </summary>
        public abstract bool TryGetOverride(Type ownerType, Type dependencyType, string name, out object value);

        /// <summary>
        /// Limits the override to constructors of <typeparamref name="T"/>.
        /// </summary>
        public ResolverOverride OnType<T>() => OnType(typeof(T));

        /// <summary>
        /// Limits the override to constructors of <paramref name="targetType"/>.
        /// </summary>
        public ResolverOverride OnType(Type targetType)
        {
            _targetType = targetType;
            return this;
        }

        protected bool AppliesTo(Type ownerType) => _targetType == null || _targetType == ownerType;
    }
}
