/*
 * Shows an alert view inside a clickable popup card and keeps that card open until the alert's
 * request result is set. The constructor places the view in ContentControl and subscribes to the
 * context's result event. If the result already exists, it closes the card at once. DenyClose
 * starts true, so OnClosing cancels every close until NormalClose clears the flag. The result
 * event, the constructor and OnContentRendered all reach NormalClose, so the card closes whichever
 * of them sees the result first.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Visuals;
using PopupWindow = NorveVia.Ksde.UI.Visuals.PopupWindow;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Visuals.Controls.PopupWindow;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Ksde.UI.Alerts.View
{
    public partial class AlertWindow : PopupWindow
    {
        /// <summary>
        /// The default is true, so a new window refuses to close until NormalClose sets it to
        /// false.
        /// </summary>
        public static readonly DependencyProperty DenyCloseProperty =
            DependencyProperty.Register(
                nameof(DenyClose),
                typeof(bool),
                typeof(AlertWindow),
                new FrameworkPropertyMetadata(true));

        public AlertWindow(
            UserControl alertView,
            NotificationPositionService notificationPositionService,
            PopupWindowPlacementService popupWindowPlacementService,
            AlertContext alertContext)
            : base(notificationPositionService, popupWindowPlacementService, PopupWindowKind.ClickableCard)
        {
            Guard.ArgumentIsNotNull(alertView);
            Guard.ArgumentIsNotNull(alertContext);

            InitializeComponent();

            ContentControl.Content = alertView;
            AlertContext = alertContext;
            // Subscribing before the check below means a result set after that check still closes
            // the window through the event.
            AlertContext.RequestResultSetEvent += OnRequestResultSet;
            WindowIconManager.SetWindowIcon(this);
            // The result can already be set when the window is built, and then the window closes
            // at once.
            if (AlertContext.IsRequestResultSet)
                NormalClose();
        }

        public bool DenyClose
        {
            get => (bool)GetValue(DenyCloseProperty);
            private set => SetValue(DenyCloseProperty, value);
        }

        public AlertContext AlertContext { get; private set; }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs cancelEventArgs)
        {
            // While the flag is true, every close request is cancelled, including one the user
            // starts.
            if (DenyClose)
            {
                cancelEventArgs.Cancel = true;
            }
        }

        protected override void OnContentRendered(EventArgs e)
        {
            base.OnContentRendered(e);
            // A second check after rendering catches a result that was set before the window
            // finished showing.
            if (AlertContext.IsRequestResultSet)
                NormalClose();
        }

        private void OnRequestResultSet(object sender, EventArgs eventArgs)
        {
            // The event handler passes NormalClose to Executers.InUiAsync instead of closing
            // directly on the thread that raised the event.
            Executers.InUiAsync(NormalClose);
        }

        private void NormalClose()
        {
            // The flag must be cleared first, or OnClosing would cancel this very Close call.
            DenyClose = false;
            Close();
        }
    }
}
