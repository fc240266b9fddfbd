/*
 * Returns Prefix joined to the value's text without any resource lookup. Any object is accepted,
 * since only its ToString is used.
 */
using System;
using System.Windows;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using NorveVia.UI.Core.Visuals.Log;

namespace NorveVia.UI.Core.Visuals.Converters.EnumConverters
{
    /// <summary>
    /// Конвертер, который принимает перечисление на вход и возвращает 
    /// Prefix + строковое_представление_перечисления
    /// </summary>
    public sealed class EnumToRealPrefixedStringConverter: ValueConverterMarkupExtension<EnumToRealPrefixedStringConverter>
    {
        #region Private Fields

        private static readonly ComponentTracer _trace = ComponentTracer.Get(CoreVisualsTraceComponents.Converters);

        #endregion Private Fields

        #region Properties, Indexers

                public string Prefix { get; set; } = String.Empty;

        #endregion Properties, Indexers

        #region Functions

        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if(null == value)
            {
                _trace.TraceWarning("EnumToRealPrefixedStringConverter: value is null");
                return DependencyProperty.UnsetValue;
            }

            string str = value.ToString();

            // A blank value still passes when Prefix is set, giving just the prefix; UnsetValue is
            // returned only when both are blank.
            if (string.IsNullOrWhiteSpace(str) && string.IsNullOrWhiteSpace(Prefix))
            {
                _trace.TraceWarning("EnumToRealPrefixedStringConverter: value and prefix are empty");
                return DependencyProperty.UnsetValue;
            }

            // Example: Prefix Icon_ with the value Warning yields Icon_Warning.
            return Prefix + str;
        }

        #endregion Functions
    }
}
