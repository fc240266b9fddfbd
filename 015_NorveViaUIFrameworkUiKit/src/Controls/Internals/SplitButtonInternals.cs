/*
 * Declares an attached State property that can be set from code or markup. When its value changes,
 * the change callback casts the target to SplitButton and passes the new SplitButtonState to that
 * button's SetState method. Setting this property is therefore a way to drive the button's state.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using NorveVia.UI.Framework.UiKit.Icons;
using NorveVia.UI.Framework.UiKit.Util.WPF;
using static NorveVia.UI.Framework.UiKit.Util.WPF.UIKitPropertyMetadataFactory;


namespace NorveVia.UI.Framework.UiKit.Controls.Internals
{
    #region SplitButtonInternals

    internal sealed class SplitButtonInternals
    {
        #region Dependency properties

        /// <summary>
        /// The owner type is SplitButtonInternals. The metadata factory receives the SplitButton
        /// type, the field name and the change callback.
        /// </summary>
        public static readonly DependencyProperty StateProperty =
            DependencyProperty.RegisterAttached(
                "State",
                typeof(SplitButtonState),
                typeof(SplitButtonInternals),
                 CreatePropsMetadata(
                    typeof(SplitButton),
                    nameof(StateProperty),
                    OnStateChanged));

        #endregion

        #region Read-write attached properties

        /// <summary>
        /// GetValue returns the metadata default when no value was set, so the cast always gets a
        /// SplitButtonState.
        /// </summary>
        public static SplitButtonState GetState(DependencyObject obj) =>
            (SplitButtonState)obj.GetValue(StateProperty);

        public static void SetState(DependencyObject obj,
            SplitButtonState value) => obj.SetValue(StateProperty, value);

        /// <summary>
        /// The property must only be set on a SplitButton; on any other object this cast throws
        /// InvalidCastException.
        /// </summary>
        private static void OnStateChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e) =>
            ((SplitButton)d).SetState((SplitButtonState)e.NewValue);

        #endregion
    }

    #endregion
}
