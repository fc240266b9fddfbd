using System;

namespace NorveVia.UI.Framework.Exceptions
{
    /// <summary>
    /// Thrown where code meets a value it has no case for, e.g. an enum member in the default branch
    /// of a switch.
    /// </summary>
    [Serializable]
    public class UnexpectedValueException : InvalidOperationException
    {
        public UnexpectedValueException(object value, string valueName = null)
            : this(value, null, valueName)
        {
        }

        public UnexpectedValueException(object value, string message, string valueName)
            : base(message ?? $"Unexpected value{(valueName == null ? string.Empty : $" of {valueName}")}: '{value ?? "null"}'{(value == null ? string.Empty : $" ({value.GetType()})")}.")
        {
            Value = value;
            ValueName = valueName;
        }

        public object Value { get; }

        public string ValueName { get; }
    }
}
