using NorveVia.UI.Framework.Extensions.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace NorveVia.UI.Core.Extensions {
    /// <summary>
    /// Provides extension methods for enums with attributes. Allow use Qt-like syntax, like that<code>SomeEnum.SomeValue.GetAttribute&lt;SomeAttribute, SomeEnum&gt;</code>
    /// </summary>
    /// <remarks>
    /// Can't use helpers like <code>SomeEnum.SomeValue.GetAttribute&lt;SomeAttribute&gt</code>, because this will be ambiguous with <see cref="EnumOperations"/> for another enum type(in this case with SomeAttribute type instead of SomeEnum).
    /// </remarks>
    public static class EnumAttributeHelpers {
        /// <summary>
        /// Gets <typeparamref name="TAttribute"/> from <paramref name="value"/> enum instance.
        /// </summary>
        /// <typeparam name="TAttribute">Attribute type.</typeparam>
        /// <typeparam name="TEnum">Enum type.</typeparam>
        /// <param name="value">Enum instance.</param>
        public static TAttribute? GetAttribute<TAttribute, TEnum>(TEnum value)
            where TAttribute : Attribute
            where TEnum : struct
            => (TAttribute?)value.GetType().GetMember(value.ToString()).FirstOrDefault()?.GetCustomAttributes(typeof(TAttribute), false).FirstOrDefault();

        /// <summary>
        /// Gets inherited from <see cref="Attribute"/> class declared attributes for all enum's entries.
        /// </summary>
        /// <typeparam name="TAttribute">Attribute type.</typeparam>
        /// <typeparam name="TEnum">Enum type.</typeparam>
        public static IEnumerable<KeyValuePair<TAttribute?, TEnum>> GetAttributes<TAttribute, TEnum>()
            where TAttribute : Attribute
            where TEnum : struct, System.Enum {
            // The attribute is null in the pair for any member that lacks it, so callers must
            // expect null keys.
            foreach (var member in EnumOperations.GetMembers<TEnum>()) {
                yield return new KeyValuePair<TAttribute?, TEnum>(GetAttribute<TAttribute, TEnum>(member), member);
            }
        }
    }
}
