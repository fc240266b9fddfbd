namespace NorveVia.UI.Core
{
    using System;
    using System.Runtime.Serialization;
    using NorveVia.UI.Framework.Guards;

    /// <summary>
    /// Represents the exception that is thrown when an invalid enum value is provided. 
    /// </summary>
    [Serializable]
    public sealed class InvalidEnumValueException : ArgumentException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidEnumValueException"/> class. 
        /// </summary>
        /// <param name="value">The value provided which caused this exception.</param>
        public InvalidEnumValueException(object value)
            : base(FormatMessage(value))
        {
            // Only this constructor sets Value; the serialization constructor leaves it null.
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidEnumValueException"/> class. 
        /// </summary>
        private InvalidEnumValueException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Gets the value provided which caused this exception.
        /// </summary>
        public object Value { get; private set; }

        /// <summary>
        /// Runs inside the base constructor call, so both checks happen before this exception is
        /// constructed, and the message is fixed from then on.
        /// </summary>
        private static string FormatMessage(object value)
        {
            Guard.ArgumentIsNotNull(value);
            Guard.Argument(value.GetType().IsEnum, string.Format("value.GetType().IsEnum is false, value = {0}", value));

            // Uses the short type name, not the namespace-qualified one. For DayOfWeek.Monday this
            // gives: The value "Monday" is invalid for Enum type "DayOfWeek". An undefined value
            // such as (DayOfWeek)9 prints as "9".
            return string.Format("The value \"{0}\" is invalid for Enum type \"{1}\".", value, value.GetType().Name);
        }
    }
}
