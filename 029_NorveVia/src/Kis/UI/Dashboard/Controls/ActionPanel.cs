/*
 * WPF control that holds a dashboard action panel's state as dependency properties for its
 * template and bindings: icon, icon tooltip and flow direction, caption, primary and drop-down
 * commands, progress, badge, spinner and extra commands. It has no behaviour of its own. Each CLR
 * property only reads or writes its registered dependency property, so defaults and change
 * notification come from the property system. Properties registered without metadata take their
 * type's default: null for references, false for bool and LeftToRight for FlowDirection.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace NorveVia.Kis.UI.Dashboard.Controls
{
    public class ActionPanel : Control
    {
        /// <summary>
        /// Some properties are registered with string literals and later ones with nameof. In both
        /// cases the registered name must match the wrapper property so XAML and bindings resolve
        /// to the same dependency property.
        /// </summary>
        public static readonly DependencyProperty IconFlowDirectionProperty =
            DependencyProperty.Register("IconFlowDirection", typeof(FlowDirection), typeof(ActionPanel));
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register("Icon", typeof(ImageSource), typeof(ActionPanel));
        public static readonly DependencyProperty IconToolTipProperty =
            DependencyProperty.Register("IconToolTip", typeof(object), typeof(ActionPanel));
        public static readonly DependencyProperty IsExecutingProperty =
            DependencyProperty.Register("IsExecuting", typeof(bool), typeof(ActionPanel));
        /// <summary>
        /// Defaults to true, the only boolean here that does. IsBadgeVisible and SupportsProgress
        /// are given an explicit false.
        /// </summary>
        public static readonly DependencyProperty IsSpinnerVisibleWhenIsExecutingProperty =
            DependencyProperty.Register("IsSpinnerVisibleWhenIsExecuting", typeof(bool), typeof(ActionPanel), new PropertyMetadata(true));
        public static readonly DependencyProperty IsBadgeVisibleProperty =
            DependencyProperty.Register(nameof(IsBadgeVisible), typeof(bool), typeof(ActionPanel), new PropertyMetadata(false));
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(string), typeof(ActionPanel));
        public static readonly DependencyProperty DropDownCommandProperty =
            DependencyProperty.Register("DropDownCommand", typeof(ICommand), typeof(ActionPanel));
        public static readonly DependencyProperty DropDownToolTipProperty =
            DependencyProperty.Register("DropDownToolTip", typeof(object), typeof(ActionPanel));
        /// <summary>
        /// The default is written as 0.0 because WPF rejects a default whose type differs from the
        /// registered double, and a plain 0 would be an int.
        /// </summary>
        public static readonly DependencyProperty ProgressProperty =
            DependencyProperty.Register(nameof(Progress), typeof(double), typeof(ActionPanel), new PropertyMetadata(0.0));
        public static readonly DependencyProperty SupportsProgressProperty =
            DependencyProperty.Register(nameof(SupportsProgress), typeof(bool), typeof(ActionPanel), new PropertyMetadata(false));
        public static readonly DependencyProperty CustomProgressCaptionProperty =
            DependencyProperty.Register(nameof(CustomProgressCaption), typeof(string), typeof(ActionPanel));
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register(nameof(Command), typeof(ICommand), typeof(ActionPanel));
        /// <summary>
        /// Typed as object, so the property system accepts any value here, and the getter returns
        /// it without a cast.
        /// </summary>
        public static readonly DependencyProperty AdditionalCommandsProperty =
            DependencyProperty.Register(nameof(AdditionalCommands), typeof(object), typeof(ActionPanel));
        public static readonly DependencyProperty IsAdditionalCommandsVisibleProperty =
            DependencyProperty.Register(nameof(IsAdditionalCommandsVisible), typeof(bool), typeof(ActionPanel));

        public FlowDirection IconFlowDirection
        {
            get => (FlowDirection)GetValue(IconFlowDirectionProperty);
            set => SetValue(IconFlowDirectionProperty, value);
        }

        public ImageSource Icon
        {
            get => (ImageSource)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public object IconToolTip
        {
            // The cast to object changes nothing, since GetValue already returns object.
            get => (object)GetValue(IconToolTipProperty);
            set => SetValue(IconToolTipProperty, value);
        }

        /// <summary>
        /// Nothing in the control sets this. It changes only through bindings or callers.
        /// </summary>
        public bool IsExecuting
        {
            get => (bool)GetValue(IsExecutingProperty);
            set => SetValue(IsExecutingProperty, value);
        }

        public bool IsSpinnerVisibleWhenIsExecuting
        {
            get => (bool)GetValue(IsSpinnerVisibleWhenIsExecutingProperty);
            set => SetValue(IsSpinnerVisibleWhenIsExecutingProperty, value);
        }

        public bool IsBadgeVisible { get => (bool)GetValue(IsBadgeVisibleProperty); set => SetValue(IsBadgeVisibleProperty, value); }

        public string Caption
        {
            get => (string)GetValue(CaptionProperty);
            set => SetValue(CaptionProperty, value);
        }

        public ICommand DropDownCommand
        {
            get => (ICommand)GetValue(DropDownCommandProperty);
            set => SetValue(DropDownCommandProperty, value);
        }

        public object DropDownToolTip
        {
            get => (object)GetValue(DropDownToolTipProperty);
            set => SetValue(DropDownToolTipProperty, value);
        }

        /// <summary>
        /// No coercion or validation callback is registered, so any double, including negatives or
        /// NaN, is stored as given.
        /// </summary>
        public double Progress { get => (double)GetValue(ProgressProperty); set => SetValue(ProgressProperty, value); }

        public bool SupportsProgress { get => (bool)GetValue(SupportsProgressProperty); set => SetValue(SupportsProgressProperty, value); }

        public string CustomProgressCaption
        {
            get => (string)GetValue(CustomProgressCaptionProperty);
            set => SetValue(CustomProgressCaptionProperty, value);
        }

        /// <summary>
        /// Kept as an ICommand separate from DropDownCommand, and the control never executes either
        /// one itself.
        /// </summary>
        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object AdditionalCommands
        {
            get => GetValue(AdditionalCommandsProperty);
            set => SetValue(AdditionalCommandsProperty, value);
        }

        /// <summary>
        /// Registered without metadata, so it defaults to false.
        /// </summary>
        public bool IsAdditionalCommandsVisible
        {
            get => (bool)GetValue(IsAdditionalCommandsVisibleProperty);
            set => SetValue(IsAdditionalCommandsVisibleProperty, value);
        }
    }
}
