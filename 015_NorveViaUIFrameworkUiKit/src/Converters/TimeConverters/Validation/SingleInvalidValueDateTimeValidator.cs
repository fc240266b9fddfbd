/*
 * Rejects the single configured InvalidValue, then applies the default check. When InvalidValue is
 * null, only the default check applies.
 */
using System;

namespace NorveVia.UI.Framework.UiKit.Converters.TimeConverters.Validation
{
    public sealed class SingleInvalidValueDateTimeValidator : DefaultDateTimeValidator
    {
        public DateTime? InvalidValue { get; set; }

        public override Boolean ValueIsValid(DateTime date) => !date.Equals(InvalidValue) && base.ValueIsValid(date);
    }
}
