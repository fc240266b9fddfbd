namespace NorveVia.UI.Core;

using NorveVia.UI.Framework.Guards;
using System.Runtime.Serialization;

/// <summary>
/// Exception thrown when Enum type contains an unexpected value.
/// </summary>
[Serializable]
public sealed class InvalidEnumValueException : ArgumentException
{
    /// <summary>
    /// Creates a new instance of the <see cref="InvalidEnumValueException"/> with the specified <paramref name="value"/>.
    /// </summary>
    public InvalidEnumValueException(object value)
        : base(FormatMessage(value))
    {
        // Kept so handlers can read the offending value, not only the message.
        Value = value;
    }

    #region Construction for serialization
    
    /// <summary>
    /// Creates a new instance of the <see cref="InvalidEnumValueException"/>
    /// with serialized data.
    /// </summary>
    /// <param name="info">The System.Runtime.Serialization.SerializationInfo
    /// that holds the serialized object data about the exception being thrown.</param>
    /// <param name="context">The System.Runtime.Serialization.StreamingContext
    /// that contains contextual information about the source or destination.</param>
    private InvalidEnumValueException(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
    }
    #endregion
    
    #region Public interface

    public object Value { get; private set; }
    #endregion

    /// <summary>
    /// Runs before the base constructor, so a null or non-enum value throws here instead of
    /// building the message.
    /// </summary>
    private static string FormatMessage(object value)
    {
        Guard.ArgumentIsNotNull(value);
        Guard.Argument(value.GetType().IsEnum, $"value.GetType().IsEnum is false, value = {value}");
        return $"The value \"{value}\" is invalid for Enum type \"{value.GetType().Name}\".";
    }
}
