/*
 * Templated WPF control for one AI technology tile, whose look comes from the default style
 * registered for this type. Its dependency properties carry the technology type, orientation,
 * navigation button command and caption, and footer text for that template to bind to. Horizontal
 * tiles get a dynamic span from TileSpanConverter once they load.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NorveVia.Kis.UI.SalesPitches.Models;
using NorveVia.Kis.UI.common.Converters;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.Kis.UI.SalesPitches.Controls.Technologies
{
    public sealed class TechnologyTile : Control
    {
        /// <summary>
        /// All five properties use the type default when unset. IsHorizontal is false and Type is
        /// the enum's zero value, while the other three are null.
        /// </summary>
        public static readonly DependencyProperty IsHorizontalProperty = DependencyProperty.Register(
            "IsHorizontal", typeof(bool), typeof(TechnologyTile));

        public static readonly DependencyProperty TypeProperty = DependencyProperty.Register(
            nameof(Type), typeof(AiTechnologyType), typeof(TechnologyTile));

        public static readonly DependencyProperty NavigationButtonCommandProperty = DependencyProperty.Register(
            nameof(NavigationButtonCommand), typeof(ICommand), typeof(TechnologyTile), new PropertyMetadata(null));

        public static readonly DependencyProperty NavigationButtonContentProperty = DependencyProperty.Register(
            nameof(NavigationButtonContent), typeof(string), typeof(TechnologyTile), new PropertyMetadata(null));

        public static readonly DependencyProperty FooterDescriptionProperty = DependencyProperty.Register(
            nameof(FooterDescription), typeof(string), typeof(TechnologyTile), new PropertyMetadata(null));

        static TechnologyTile()
        {
            // Without this override the control would use the Control base style key and not find
            // its own template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TechnologyTile), new FrameworkPropertyMetadata(typeof(TechnologyTile)));
        }

        public TechnologyTile()
        {
            // IsHorizontal is checked only inside the loaded callback, not in a property-changed
            // handler, so setting it after loading does not call SetDynamicSpan.
            this.WhenLoaded(() =>
                            {
                                if (IsHorizontal)
                                {
                                    TileSpanConverter.SetDynamicSpan(this);
                                }
                            });
        }

        /// <summary>
        /// Bindings and styles set values through SetValue directly, so logic added to these
        /// wrappers would not run for them.
        /// </summary>
        public bool IsHorizontal
        {
            get => (bool)GetValue(IsHorizontalProperty);
            set => SetValue(IsHorizontalProperty, value);
        }

        public AiTechnologyType Type
        {
            get => (AiTechnologyType)GetValue(TypeProperty);
            set => SetValue(TypeProperty, value);
        }

        public ICommand NavigationButtonCommand
        {
            get => (ICommand)GetValue(NavigationButtonCommandProperty);
            set => SetValue(NavigationButtonCommandProperty, value);
        }

        public string NavigationButtonContent
        {
            get => (string)GetValue(NavigationButtonContentProperty);
            set => SetValue(NavigationButtonContentProperty, value);
        }

        public string FooterDescription
        {
            get => (string)GetValue(FooterDescriptionProperty);
            set => SetValue(FooterDescriptionProperty, value);
        }
    }
}
