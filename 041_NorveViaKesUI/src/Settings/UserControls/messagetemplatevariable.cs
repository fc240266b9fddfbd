/*
 * A bindable pair of strings for a message template variable: the value written into template text
 * and a localized label. Deriving from DependencyObject lets both be set in XAML and serve as
 * binding targets.
 */
using System.Windows;

namespace NorveVia.Kes.UI.Settings.UserControls
{
    public sealed class MessageTemplateVariable : DependencyObject
    {
        #region Fields

        public static DependencyProperty TemplatedVariableValueProperty = DependencyProperty.Register(
            nameof(TemplatedVariableValue),
            typeof(string),
            typeof(MessageTemplateVariable));

        public static DependencyProperty LocalizedValueProperty = DependencyProperty.Register(
            nameof(LocalizedValue),
            typeof(string),
            typeof(MessageTemplateVariable));

        #endregion

        #region Public non-static properties

        public string TemplatedVariableValue
        {
            get
            {
                return (string)GetValue(TemplatedVariableValueProperty);
            }

            set
            {
                SetValue(TemplatedVariableValueProperty, value);
            }
        }

        /// <summary>
        /// No metadata is given, so both properties read null until they are set.
        /// </summary>
        public string LocalizedValue
        {
            get
            {
                return (string)GetValue(LocalizedValueProperty);
            }

            set
            {
                SetValue(LocalizedValueProperty, value);
            }
        }

        #endregion
    }
}
