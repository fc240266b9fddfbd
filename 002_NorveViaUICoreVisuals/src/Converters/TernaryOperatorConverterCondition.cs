using System.Windows.Markup;

namespace NorveVia.UI.Core.Visuals.Converters;

/// <summary>
/// Used by <see cref="TernaryOperatorConverter"/> <see cref="TernaryOperatorConverterExtension"/>
/// for checking value according to type-specific rule.
/// Note:
/// Because converter extension uses binding of not proper type, TypeConverter extension is used
/// <see cref="TernaryOperatorConverterConditionTypeConverter"/>
/// </summary>
public enum TernaryOperatorConverterCondition // do not add new types! 
{
    /// <summary>
    /// Works with bool? and bool types
    /// </summary>
    IsTrue,

    /// <summary>
    /// Works with object type (Any type, even null)
    /// </summary>
    NotNull,

    /// <summary>
    /// Works with object type (Any type, even null)
    /// </summary>
    NotNullOrEmpty,
    /// <summary>
    /// Works with object type (Any type, even null)
    /// </summary>
    NotNullOrWhitespace
}
