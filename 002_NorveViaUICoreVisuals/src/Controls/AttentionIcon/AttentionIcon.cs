/*
 * Defines a templated WPF control whose only state of its own is an AttentionType value, held as a
 * dependency property so styles and templates can bind or trigger on it.
 */
using System.Windows;
using System.Windows.Controls;

using NorveVia.UI.Core.Visuals.Enums;

namespace NorveVia.UI.Core.Visuals.Controls.AttentionIcon
{
    public class AttentionIcon : Control
    {
        public static readonly DependencyProperty AttentionTypeProperty =
            DependencyProperty.Register(
                nameof(AttentionType),
                typeof(AttentionType),
                typeof(AttentionIcon));

        static AttentionIcon()
        {
            // Makes the control look up a theme style keyed by its own type instead of inheriting
            // Control's default style.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(AttentionIcon),
                new FrameworkPropertyMetadata(typeof(AttentionIcon)));
        }

        public AttentionType AttentionType
        {
            get => (AttentionType)GetValue(AttentionTypeProperty);
            set => SetValue(AttentionTypeProperty, value);
        }

    }
}
