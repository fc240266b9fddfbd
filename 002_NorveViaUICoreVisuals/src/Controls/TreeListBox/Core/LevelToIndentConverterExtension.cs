using System;
using System.Globalization;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.Core
{
    /// <summary>
    /// Converts a level number to a specific indent for a current level
    /// </summary>
    public class LevelToIndentConverterExtension : ValueConverterMarkupExtension<LevelToIndentConverterExtension>
    {
        /// <summary>
        /// Initializes a new instance of the LevelToIndentConverterExtension class.
        /// </summary>
        public LevelToIndentConverterExtension()
        {
            // 16 units per level and no offset unless set from markup.
            IndentSize = 16;
            Correction = 0;
        }

        /// <summary>
        /// Gets or sets Correction value.
        /// </summary>
        public double Correction { get; set; }

        /// <summary>
        /// Gets or sets indent size.
        /// </summary>
        public double IndentSize { get; set; }

        /// <summary>
        /// Execute conversion.
        /// </summary>
        /// <param name="o">Value</param>
        /// <param name="type">Type</param>
        /// <param name="parameter">Parameter</param>
        /// <param name="culture">Culture</param>
        /// <returns>Converted object</returns>
        public override object Convert(object o, Type type, object parameter, CultureInfo culture)
        {
            // The value and any parameter must be boxed ints, otherwise the cast throws. Example:
            // level 2, IndentSize 16, Correction 4 gives 2 * 16 + 4 = 36.
            var size = parameter != null ? (int)parameter : IndentSize;
            return ((int)o) * size + Correction;
        }
    }
}
