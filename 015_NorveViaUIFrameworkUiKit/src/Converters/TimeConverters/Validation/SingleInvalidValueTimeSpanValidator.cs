/*
 * Rejects the single configured InvalidValue, then applies the default check. When InvalidValue is
 * null, only the default check applies.
 */
using System;

namespace NorveVia.UI.Framework.UiKit.Converters.TimeConverters.Validation
{
    public sealed class SingleInvalidValueTimeSpanValidator : DefaultTimeSpanValidator
    {
        public TimeSpan? InvalidValue { get; set; }

        public override Boolean ValueIsValid(TimeSpan time) => !time.Equals(InvalidValue) && base.ValueIsValid(time);
    }
}
