/*
 * One variable entry declared in XAML. EditTemplateAction turns each entry into a
 * TemplateVariable. Description is a dependency property so it can be bound.
 */
using System.Windows;

namespace NorveVia.Kes.UI.MessageTemplates.Interaction
{
    public class TemplateVariableDescription : DependencyObject
    {
        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register(
            "Description",
            typeof(string),
            typeof(TemplateVariableDescription),
            new PropertyMetadata());

        /// <summary>
        /// A plain CLR property, so markup can give it only a literal value and cannot bind it.
        /// </summary>
        public string Variable { get; set; }

        public string Description
        {
            get => (string)GetValue(DescriptionProperty);
            set => SetValue(DescriptionProperty, value);
        }
    }
}
