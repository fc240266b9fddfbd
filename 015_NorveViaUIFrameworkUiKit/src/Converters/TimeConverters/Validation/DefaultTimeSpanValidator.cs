/*
 * Accepts a TimeSpan when its IsValid extension returns true. Instance offers one shared
 * validator.
 */
using System;
using NorveVia.UI.Framework.Extensions.TimeSpans;

namespace NorveVia.UI.Framework.UiKit.Converters.TimeConverters.Validation
{
    public class DefaultTimeSpanValidator : BaseTimeValidator<TimeSpan>
    {
        public static DefaultTimeSpanValidator Instance { get; } = new DefaultTimeSpanValidator();

        public override Boolean ValueIsValid(TimeSpan time) => time.IsValid();
    }
}
