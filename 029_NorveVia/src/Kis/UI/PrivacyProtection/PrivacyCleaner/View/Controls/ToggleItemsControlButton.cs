/*
 * Declares a WPF control with no logic of its own beyond four dependency properties: an
 * expandability flag, a three-state check value, a caption string and a sequence of items. How it
 * looks and behaves comes from whatever template is applied to it. The class registers no change
 * callbacks, so it never reacts to any of these values itself.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.View.Controls
{
    /// <summary>
    /// Class for <see cref="ToggleItemsControlButton"/> control.
    /// </summary>
    public sealed class ToggleItemsControlButton : Control
    {
        /// <summary>
        /// Is expandable dependency property.
        /// </summary>
        public static readonly DependencyProperty IsExpandableProperty =
            DependencyProperty.Register( nameof( IsExpandable ),
                                         typeof( bool ),
                                         typeof( ToggleItemsControlButton ) );

        /// <summary>
        /// Is checked dependency property.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register( nameof( IsChecked ),
                                         typeof( bool? ),
                                         typeof( ToggleItemsControlButton ),
                                         new FrameworkPropertyMetadata( false,
                                                                        FrameworkPropertyMetadataOptions.BindsTwoWayByDefault ) );

        /// <summary>
        /// Caption dependency property.
        /// </summary>
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register( nameof( Caption ),
                                         typeof( string ),
                                         typeof( ToggleItemsControlButton ) );

        /// <summary>
        /// Items dependency property.
        /// </summary>
        public static readonly DependencyProperty ItemsProperty =
            DependencyProperty.Register( nameof( Items ),
                                         typeof( IEnumerable ),
                                         typeof( ToggleItemsControlButton ) );


        /// <summary>
        /// Expandable.
        /// </summary>
        public bool IsExpandable
        {
            // IsExpandable was registered without metadata, so it reads as false until set, and
            // the cast to bool cannot meet null.
            get => (bool)GetValue( IsExpandableProperty );

            // WPF bindings, styles and XAML write dependency properties through SetValue directly
            // and skip this setter, so any logic added here would not run for them.
            set => SetValue( IsExpandableProperty, value );
        }

        /// <summary>
        /// Checked.
        /// </summary>
        public bool? IsChecked
        {
            // The value is nullable so a template can show an indeterminate state with null. It
            // starts as false and binds two-way by default, so user toggles flow back to a bound
            // source without setting Mode.
            get => (bool?)GetValue( IsCheckedProperty );

            set => SetValue( IsCheckedProperty, value );
        }

        /// <summary>
        /// Caption.
        /// </summary>
        public string Caption
        {
            // The caption is null until assigned, because no default metadata was given.
            get => (string)GetValue( CaptionProperty );

            set => SetValue( CaptionProperty, value );
        }

        /// <summary>
        /// Items.
        /// </summary>
        public IEnumerable Items
        {
            // This uses the non-generic IEnumerable so any collection can be bound; it is null
            // until assigned.
            get => (IEnumerable)GetValue( ItemsProperty );

            set => SetValue( ItemsProperty, value );
        }
    }
}
