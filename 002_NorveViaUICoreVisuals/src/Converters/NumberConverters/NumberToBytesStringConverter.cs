/*
 * Turns a byte count into display text: a number scaled to a unit of 1024-based steps, a localized
 * unit suffix, or both. The binding entry point hands any non-empty value to the ulong overload,
 * which picks the unit, scales the number, then adds the number and the suffix as ConversionType
 * allows. The unit is either the fixed ConversionUnit or is chosen from the size, and NoFraction
 * affects both the unit choice and the number of decimals.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;

namespace NorveVia.UI.Core.Visuals.Converters.NumberConverters
{
    /// <summary>
    /// Конвертер из числа байт в строку с округленным числом в требуемых единицах и приставкой-обозначением размерности (Б/с, КБ/с и т. д.)
    /// </summary>
    public class NumberToBytesStringConverter : ValueConverterMarkupExtension<NumberToBytesStringConverter>
    {
        #region .ctor(s)

        /// <summary>
        /// Defaults give automatic unit choice, number plus suffix, and two decimals;
        /// IsBytesPerSecond stays false, so plain size suffixes are used.
        /// </summary>
        public NumberToBytesStringConverter()
        {
            ConversionUnit = NumberOfBytesConversionUnit.Auto;
            ConversionType = NumberOfBytesConversionType.NumberAndUnits;
            NoFraction = false;
        }
        #endregion

        #region Implementation

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null or an empty string gives empty text; anything else must be convertible to ulong
            // by System.Convert.
            return (null == value || string.Empty == (value as string))
                ? string.Empty
                : Convert(System.Convert.ToUInt64(value));
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Размер конвертируемого объекта
        /// </summary>
        public string Convert(ulong fileSize)
        {
            var conversionUnit = DetectSuitableUnits(fileSize);
            var formattedFileSize = string.Empty;
            if ( NumberOfBytesConversionType.NumberAndUnits == ConversionType ||
                 NumberOfBytesConversionType.NumberOnly == ConversionType )
            {
                AppendNumber(ref formattedFileSize, PresentSizeInUnits(fileSize, conversionUnit), conversionUnit);
            }
            if (NumberOfBytesConversionType.NumberAndUnits == ConversionType ||
                 NumberOfBytesConversionType.UnitsOnly == ConversionType)
            {
                AppendUnits(ref formattedFileSize, conversionUnit);
            }
            return formattedFileSize;
        }

        public double PresentSizeInUnits(ulong fileSize)
        {
            return PresentSizeInUnits(fileSize, DetectSuitableUnits(fileSize));
        }
        #endregion

        #region Implementation
        /// <summary>
        /// Maps each unit to its power of 1024; automatic detection walks these entries, so their
        /// order runs from smallest to largest unit.
        /// </summary>
        private readonly Dictionary<NumberOfBytesConversionUnit, uint> _digitGroupPows = new Dictionary<NumberOfBytesConversionUnit, uint>
        {
            {   NumberOfBytesConversionUnit.Byte,        0},
            {   NumberOfBytesConversionUnit.KiloByte,    1},
            {   NumberOfBytesConversionUnit.MegaByte,    2},
            {   NumberOfBytesConversionUnit.GigaByte,    3},
            {   NumberOfBytesConversionUnit.TeraByte,    4},
        };

        /// <summary>
        /// Read once when the converter is created, so later changes to the display culture do not
        /// affect this instance's number formatting.
        /// </summary>
        private readonly CultureInfo _currentCulture = LocalizationManager.DisplayCulture.CultureInfo;
        private const ulong DigitGroupSize = 1024;

        private NumberOfBytesConversionUnit DetectSuitableUnits(double size)
        {
            // Any unit with a non-zero underlying value is used as given, so an explicit Byte
            // skips the kilobyte promotion below.
            if ((uint)ConversionUnit > 0)
            {
                return ConversionUnit;
            }
            var currentSize = size;
            var defaultUnit = NumberOfBytesConversionUnit.Byte;

            // Divides by 1024 until the value drops below 1024. For 5,000,000 this gives 4882.8 at
            // KiloByte, then 4.77 at MegaByte, where it stops. Larger sizes end at TeraByte, the
            // last entry.
            foreach (var unit in _digitGroupPows)
            {
                defaultUnit = unit.Key;
                if (currentSize < DigitGroupSize)
                {
                    break;
                }
                currentSize /= DigitGroupSize;
            }
            // Если дробная часть допустима - байты показываются в килобайтах
            if (NumberOfBytesConversionUnit.Byte == defaultUnit && !NoFraction)
            {
                // For example, 500 bytes then shows as 0.49 KB instead of 500 B.
                defaultUnit = NumberOfBytesConversionUnit.KiloByte;
            }
            return defaultUnit;
        }

        /// <summary>
        /// Divides by 1024 to the unit's power, e.g. 5,000,000 / 1024² = 4.768…, which is then
        /// formatted as 4.77.
        /// </summary>
        private double PresentSizeInUnits(double size, NumberOfBytesConversionUnit conversionUnit)
        {
            // Перевод в требуемую величину
            return size / Math.Pow(DigitGroupSize, _digitGroupPows[conversionUnit]);
        }

        private void AppendNumber(ref string formattedSize, double sizeInUnits, NumberOfBytesConversionUnit conversionUnit)
        {
            // Bytes and NoFraction output are rounded to whole numbers; every other case keeps two
            // decimals in the display culture.
            if ( NoFraction ||  NumberOfBytesConversionUnit.Byte == conversionUnit)
            {
                formattedSize += string.Format(_currentCulture, "{0:F0}", sizeInUnits);
            }
            else
            {
                formattedSize += string.Format(_currentCulture, "{0:F2}", sizeInUnits);
            }
        }

        private void AppendUnits(ref string formattedSize, NumberOfBytesConversionUnit conversionUnit)
        {
            // The space is added only when a number was written, so UnitsOnly yields the bare
            // suffix.
            if(!string.IsNullOrEmpty(formattedSize))
            {
                formattedSize += " "; // Если строковая составляющая не пустая, добавим пробел
            }
            // Suffix text comes from the "Common" string resources, keyed by unit and by whether
            // the value is a rate.
            formattedSize += LocalizationManager.GetLocalizer<IStringLocalizer>("Common").GetString(GetLocResourceKey(conversionUnit));
        }

        private string GetLocResourceKey(NumberOfBytesConversionUnit conversionUnit)
        {
            switch (conversionUnit)
            {
                case NumberOfBytesConversionUnit.Byte:
                    return IsBytesPerSecond ? "BPerSecondSuffix" : "BSuffix";

                case NumberOfBytesConversionUnit.KiloByte:
                    return IsBytesPerSecond ? "KBPerSecondSuffix" : "KBSuffix";

                case NumberOfBytesConversionUnit.MegaByte:
                    return IsBytesPerSecond ? "MBPerSecondSuffix" : "MBSuffix";

                case NumberOfBytesConversionUnit.GigaByte:
                    return IsBytesPerSecond ? "GBPerSecondSuffix" : "GBSuffix";

                case NumberOfBytesConversionUnit.TeraByte:
                    return IsBytesPerSecond ? "TBPerSecondSuffix" : "TBSuffix";

                default:
                    // Only the five units in the table have suffix keys; any other value throws
                    // here.
                    throw new UnexpectedValueException(conversionUnit);
            }
        }
        #endregion

        #region properties
        /// <summary>
        /// Set to a specific unit to force it; otherwise the unit follows the size.
        /// </summary>
        public NumberOfBytesConversionUnit ConversionUnit { get; set; }

        public NumberOfBytesConversionType ConversionType { get; set; }

        /// <summary>
        /// Rounds the number to a whole value, and in automatic mode keeps sizes under 1024 in
        /// bytes.
        /// </summary>
        public bool NoFraction { get; set; }

        /// <summary>
        /// Selects the per-second suffix keys instead of the plain size keys.
        /// </summary>
        public bool IsBytesPerSecond { get; set; }
        #endregion
    }
}
