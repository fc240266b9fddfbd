/*
 * Accepts a DateTime when its IsValid extension returns true. Instance offers one shared
 * validator.
 */
using System;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.UI.Framework.UiKit.Converters.TimeConverters.Validation
{
    public class DefaultDateTimeValidator : BaseTimeValidator<DateTime>
    {
        public static DefaultDateTimeValidator Instance { get; } = new DefaultDateTimeValidator();

        public override Boolean ValueIsValid(DateTime date) => date.IsValid();
    }
}
