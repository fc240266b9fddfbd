using System;

namespace NorveVia.UI.Framework.IoC.Overrides
{
    /// <summary>
    /// Gives <see cref="Value"/> to every constructor parameter named <see cref="ParameterName"/>.
    /// </summary>
    public class ParameterOverride : ResolverOverride
    {
        public ParameterOverride(string parameterName, object value)
        {
            ParameterName = parameterName ?? throw new ArgumentNullException(nameof(parameterName));
            Value = value;
        }

        public string ParameterName { get; }

        public object Value { get; }

        public override bool TryGetOverride(Type ownerType, Type dependencyType, string name, out object value)
        {
            if (AppliesTo(ownerType) && name == ParameterName)
            {
                value = Value;
                return true;
            }

            value = null;
            return false;
        }
    }
}
