/*
 * Content control that carries an attention level, defaulting to Success, plus one border brush
 * each for the critical, warning and success levels. No code here picks among the brushes; they
 * are exposed for the default style keyed to this type.
 */
using NorveVia.UI.Core.Visuals.Enums;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace NorveVia.UI.Core.Visuals.Controls.PopupPanel
{
    /// <summary>
    /// An implementation of popup panel control.
    /// </summary>
    public class PopupPanel : ContentControl
    {
        public static readonly DependencyProperty AttentionTypeProperty =
            DependencyProperty.Register(nameof(AttentionType), typeof(AttentionType), typeof(PopupPanel), new PropertyMetadata(AttentionType.Success));

        /// <summary>
        /// The three brushes have no default value, so they are null until set or styled.
        /// </summary>
        public static readonly DependencyProperty CriticalBorderBrushProperty =
            DependencyProperty.Register(nameof(CriticalBorderBrush), typeof(Brush), typeof(PopupPanel));

        public static readonly DependencyProperty WarningBorderBrushProperty =
            DependencyProperty.Register(nameof(WarningBorderBrush), typeof(Brush), typeof(PopupPanel));

        public static readonly DependencyProperty SuccessBorderBrushProperty =
            DependencyProperty.Register(nameof(SuccessBorderBrush), typeof(Brush), typeof(PopupPanel));

        static PopupPanel()
        {
            // Makes the control look up its default style by its own type rather than
            // ContentControl's.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PopupPanel), new FrameworkPropertyMetadata(typeof(PopupPanel)));
        }

        public AttentionType AttentionType
        {
            get => (AttentionType)GetValue(AttentionTypeProperty);
            set => SetValue(AttentionTypeProperty, value);
        }

        public Brush CriticalBorderBrush
        {
            get => (Brush)GetValue(CriticalBorderBrushProperty);
            set => SetValue(CriticalBorderBrushProperty, value);
        }

        public Brush WarningBorderBrush
        {
            get => (Brush)GetValue(WarningBorderBrushProperty);
            set => SetValue(WarningBorderBrushProperty, value);
        }

        public Brush SuccessBorderBrush
        {
            get => (Brush)GetValue(SuccessBorderBrushProperty);
            set => SetValue(SuccessBorderBrushProperty, value);
        }
    }
}
