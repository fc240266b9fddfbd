/*
 * Base class for validators that decide whether a TDateType value is valid. ProvideValue returns
 * the validator itself, so markup usage yields the instance.
 */
using System;
using System.Windows.Markup;

namespace NorveVia.UI.Framework.UiKit.Converters.TimeConverters.Validation
{
    public abstract class BaseTimeValidator<TDateType> : MarkupExtension
        where TDateType : IEquatable<TDateType>
    {
        public abstract bool ValueIsValid(TDateType date);
        public override object ProvideValue(IServiceProvider serviceProvider) => this;
    }
}
