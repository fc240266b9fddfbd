/*
 * A WPF control whose state lives in dependency properties registered once in the static
 * constructor: a popup-open flag, popup target, content, style and position, a button style and a
 * command. The class holds no drawing logic; its look comes from the default style found through
 * the overridden DefaultStyleKey. Each instance's constructor assigns a command that flips
 * IsPopupOpen. Because that property binds two-way by default, a bound source sees every toggle.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using NorveVia.UI.Framework.Mvvm;
using System.Windows.Input;
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.UI.Core.Visuals.Controls.InfoButton
{
    /// <summary>
    /// Child content written between the control's XAML tags is assigned to PopupContent.
    /// </summary>
    [ContentProperty("PopupContent")]
    public class InfoButton : Control
    {
        public static readonly DependencyProperty IsPopupOpenProperty;
        public static readonly DependencyProperty PopupTargetProperty;
        public static readonly DependencyProperty PopupContentProperty;
        public static readonly DependencyProperty PopupStyleProperty;
        public static readonly DependencyProperty PopupPositionProperty;
        public static readonly DependencyProperty ButtonStyleProperty;
        public static readonly DependencyProperty OpenInfoButtonProperty;

        static InfoButton()
        {
            // A binding on IsPopupOpen with no explicit Mode is two-way, so the toggled value is
            // written back to its source.
            IsPopupOpenProperty = DependencyProperty.Register("IsPopupOpen",
                typeof(bool),
                typeof(InfoButton),
                new FrameworkPropertyMetadata(false,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

            PopupTargetProperty = DependencyProperty.Register("PopupTarget",
                typeof(object),
                typeof(InfoButton));

            PopupContentProperty = DependencyProperty.Register("PopupContent",
                typeof(object),
                typeof(InfoButton));

            PopupStyleProperty = DependencyProperty.Register("PopupStyle",
                typeof(Style),
                typeof(InfoButton));

            // Defaults to PopupPosition.Right when nothing sets it.
            PopupPositionProperty = DependencyProperty.Register("PopupPosition",
                typeof(PopupPosition),
                typeof(InfoButton),
                new PropertyMetadata(PopupPosition.Right));

            ButtonStyleProperty = DependencyProperty.Register("ButtonStyle",
                typeof(Style),
                typeof(InfoButton));


            // The metadata default is null, but each instance's constructor sets a local value. By
            // WPF value precedence, a style setter for this property therefore does not take
            // effect, while a direct assignment or a binding does replace it.
            OpenInfoButtonProperty = DependencyProperty.Register("OpenInfoButton",
                typeof(ICommand),
                typeof(InfoButton),
                new PropertyMetadata(default(ICommand)));

            // Directs default style lookup to this type. Without it, the control would use
            // Control's style, which has no template and renders nothing.
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(InfoButton),
                new FrameworkPropertyMetadata(typeof(InfoButton)));
        }

        public InfoButton()
        {
            // The lambda reads IsPopupOpen when it runs, not when it is created. Repeated
            // executions alternate the value from its latest state, including a value a binding
            // set in between.
            OpenInfoButton = new DelegateCommand(() => { IsPopupOpen = !IsPopupOpen; });
        }

        public bool IsPopupOpen
        {
            get { return (bool) GetValue(IsPopupOpenProperty); }
            set { SetValue(IsPopupOpenProperty, value); }
        }

        public object PopupTarget
        {
            get { return GetValue(PopupTargetProperty); }
            set { SetValue(PopupTargetProperty, value); }
        }

        public object PopupContent
        {
            get { return GetValue(PopupContentProperty); }
            set { SetValue(PopupContentProperty, value); }
        }

        public Style PopupStyle
        {
            get { return (Style) GetValue(PopupStyleProperty); }
            set { SetValue(PopupStyleProperty, value); }
        }

        public PopupPosition PopupPosition
        {
            get { return (PopupPosition) GetValue(PopupPositionProperty); }
            set { SetValue(PopupPositionProperty, value); }
        }

        public Style ButtonStyle
        {
            get { return (Style) GetValue(ButtonStyleProperty); }
            set { SetValue(ButtonStyleProperty, value); }
        }

        public ICommand OpenInfoButton
        {
            get { return (ICommand) GetValue(OpenInfoButtonProperty); }
            set { SetValue(OpenInfoButtonProperty, value); }
        }
    }
}
