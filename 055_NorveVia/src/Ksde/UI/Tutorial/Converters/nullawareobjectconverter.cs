namespace NorveVia.Ksde.UI.Tutorial.Converters
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

    /// <summary>
    /// Passes values through unchanged in both directions; only null is replaced by Null, which
    /// itself defaults to null.
    /// </summary>
    public class NullAwareObjectConverter
        : ValueConverterMarkupExtension<NullAwareObjectConverter>
    {
        public override object Convert(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture) => value ?? Null;

        public override object ConvertBack(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture) => value ?? Null;

        /// <summary>
        /// Gets or sets the value to return when converting a source object that is null.
        /// </summary>
        public object? Null { get; set; }
    }
}
