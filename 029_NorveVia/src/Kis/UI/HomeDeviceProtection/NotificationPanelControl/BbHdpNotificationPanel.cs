/*
 * Defines a WPF control with no logic of its own that exposes a panel's data as dependency
 * properties for a theme template to bind to: the network state, a message of any type, a
 * notification kind, a spinner flag, a network description, and an action command with its
 * description, button style and enabled flag. The static constructor redirects the default style
 * key to this type, so WPF looks up the control's template from a style keyed by
 * BbHdpNotificationPanel instead of using ContentControl's. Callers set or bind these properties,
 * and the template decides how they are shown.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NorveVia.Kis.UI.Services.Hdp;

namespace NorveVia.Kis.UI.HomeDeviceProtection.NotificationPanelControl
{
    public sealed class BbHdpNotificationPanel : ContentControl
    {
        static BbHdpNotificationPanel()
        {
            // Without this override the control would render with ContentControl's default style
            // and ignore a template written for this type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BbHdpNotificationPanel),
                new FrameworkPropertyMetadata(typeof(BbHdpNotificationPanel)));
        }

        public HdpNetworkState State
        {
            get { return (HdpNetworkState)GetValue(StateProperty); }
            set { SetValue(StateProperty, value); }
        }

        /// <summary>
        /// Registered without metadata, so State starts at the enum's default value rather than at
        /// a chosen member.
        /// </summary>
        public static DependencyProperty StateProperty =
            DependencyProperty.Register(nameof(State),
                                        typeof(HdpNetworkState),
                                        typeof(BbHdpNotificationPanel));

        /// <summary>
        /// Typed as object so the message can be a string or any other content the template can
        /// present.
        /// </summary>
        public object NotificationMessage
        {
            get { return GetValue(NotificationMessageProperty); }
            set { SetValue(NotificationMessageProperty, value); }
        }

        public HdpPanelNotificationType NotificationType
        {
            get
            {
                return (HdpPanelNotificationType)GetValue(NotificationTypeProperty);
            }
            set { SetValue(NotificationTypeProperty, value); }
        }

        public bool IsSpinnerVisible
        {
            get { return (bool)GetValue(IsSpinnerVisibleProperty); }
            set { SetValue(IsSpinnerVisibleProperty, value); }
        }

        public string NetworkDescription
        {
            get { return (string)GetValue(NetworkDescriptionProperty); }
            set { SetValue(NetworkDescriptionProperty, value); }
        }

        public ICommand Action
        {
            get { return (ICommand)GetValue(ActionProperty); }
            set { SetValue(ActionProperty, value); }
        }

        public string ActionDescription
        {
            get { return (string)GetValue(ActionDescriptionProperty); }
            set { SetValue(ActionDescriptionProperty, value); }
        }

        public Style ActionButtonStyle
        {
            get { return (Style)GetValue(ActionButtonStyleProperty); }
            set { SetValue(ActionButtonStyleProperty, value); }
        }

        public bool IsActionEnabled
        {
            get { return (bool)GetValue(IsActionEnabledProperty); }
            set { SetValue(IsActionEnabledProperty, value); }
        }

        public static DependencyProperty NotificationMessageProperty =
            DependencyProperty.Register(nameof(NotificationMessage),
                typeof(object), typeof(BbHdpNotificationPanel), new PropertyMetadata(null));

        /// <summary>
        /// A panel reports AllOk until a caller sets another type.
        /// </summary>
        public static DependencyProperty NotificationTypeProperty =
            DependencyProperty.Register(nameof(NotificationType),
                typeof(HdpPanelNotificationType),
                typeof(BbHdpNotificationPanel),
                new PropertyMetadata(HdpPanelNotificationType.AllOk));

        public static DependencyProperty IsSpinnerVisibleProperty =
            DependencyProperty.Register(nameof(IsSpinnerVisible),
                typeof(bool),
                typeof(BbHdpNotificationPanel),
                new PropertyMetadata(false));

        public static DependencyProperty NetworkDescriptionProperty =
            DependencyProperty.Register(nameof(NetworkDescription),
                typeof(string), typeof(BbHdpNotificationPanel), new PropertyMetadata(null));

        /// <summary>
        /// Action, ActionDescription and ActionButtonStyle have no metadata and so start as null; a
        /// template bound to them receives nothing until they are set.
        /// </summary>
        public static DependencyProperty ActionProperty =
            DependencyProperty.Register(nameof(Action), typeof(ICommand), typeof(BbHdpNotificationPanel));

        public static DependencyProperty ActionDescriptionProperty =
            DependencyProperty.Register(nameof(ActionDescription), typeof(string), typeof(BbHdpNotificationPanel));

        public static DependencyProperty ActionButtonStyleProperty =
            DependencyProperty.Register(nameof(ActionButtonStyle), typeof(Style), typeof(BbHdpNotificationPanel));

        /// <summary>
        /// Starts as true while IsSpinnerVisible starts as false, so a fresh panel reports its
        /// action as enabled and no spinner.
        /// </summary>
        public static DependencyProperty IsActionEnabledProperty =
            DependencyProperty.Register(nameof(IsActionEnabled), typeof(bool), typeof(BbHdpNotificationPanel), new PropertyMetadata(true));
    }
}
