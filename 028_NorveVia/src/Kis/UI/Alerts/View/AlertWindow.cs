/*
 * Hosts one alert view in a popup window whose data context is the alert's view model, and keeps
 * the window open until the alert's context reports an outcome. Closing is refused while DenyClose
 * is true, which is its default. When the context raises UserDecidedEvent or
 * RequestResultSetEvent, the handler detaches from both and queues NormalClose on the UI thread.
 * NormalClose clears the flag and then closes. A result already set before the first render is
 * caught in OnContentRendered instead.
 */
namespace NorveVia.Kis.UI.Alerts.View
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;

    using NorveVia.Kis.UI.Alerts.ViewModel;

    using NorveVia.UI.Core.Visuals.Controls.AlertControl;
    using NorveVia.UI.Core.Visuals.Controls.PopupWindow;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Threading.Executing;
    using NorveVia.UI.Framework.UiKit.Accessibility;
    using NorveVia.UI.Framework.UiKit.Extensions;
    using NorveVia.UI.Framework.UiKit.Localization;
    using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;
    using NorveVia.UI.Platform.Services.Alerts;

    public partial class AlertWindow : PopupWindow, IAccessibilityAware
    {
        /// <summary>
        /// Registered with a default of true, so a new window cancels every close attempt until
        /// NormalClose clears it; only this class can set it.
        /// </summary>
        public static readonly DependencyProperty DenyCloseProperty =
            DependencyProperty.Register("DenyClose", typeof(bool), typeof(AlertWindow),
                new FrameworkPropertyMetadata(true));

        public AlertWindow(
            AlertViewModel viewModel,
            UserControl alertView,
            AlertContext alertContext,
            PopupWindowPlacementService popupWindowPlacementService)
            : base(popupWindowPlacementService, PopupWindowKind.Alert)
        {
            Guard.ArgumentIsNotNull(alertView);
            Guard.ArgumentIsNotNull(alertContext);
            InitializeComponent();

            DataContext = viewModel;
            Content = alertView;
            AlertContext = alertContext;
            // Both events share one handler that detaches from both on its first call, so only the
            // first of them to fire starts the close.
            AlertContext.UserDecidedEvent += OnUserDecidedOrRequestResultSet;
            AlertContext.RequestResultSetEvent += OnUserDecidedOrRequestResultSet;
        }

        public bool DenyClose
        {
            get { return (bool)GetValue(DenyCloseProperty); }
            private set { SetValue(DenyCloseProperty, value); }
        }

        public AlertContext AlertContext { get; private set; }

        /// <summary>
        /// Without this cancel, the user could close the window before the alert context has
        /// received a decision.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs cancelEventArgs)
        {
            if (DenyClose)
            {
                cancelEventArgs.Cancel = true;
            }
        }

        protected override void OnContentRendered(EventArgs e)
        {
            base.OnContentRendered(e);

            // Closes a window whose context already had its result set by the time its content
            // first rendered, rather than waiting for an event.
            if (AlertContext.IsRequestResultSet)
            {
                NormalClose();
            }
        }

        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new AlertWindowAutomationPeer(this);
        }

        private void OnUserDecidedOrRequestResultSet(object sender, EventArgs eventArgs)
        {
            AlertContext.UserDecidedEvent -= OnUserDecidedOrRequestResultSet;
            AlertContext.RequestResultSetEvent -= OnUserDecidedOrRequestResultSet;

            // The close is queued through Executers.InUiAsync rather than run inside the event
            // raiser's call.
            Executers.InUiAsync(NormalClose);
        }

        private void NormalClose()
        {
            // The flag must be cleared first; otherwise OnClosing would cancel this Close.
            DenyClose = false;
            Close();
        }

        bool IAccessibilityAware.Validate()
        {
            // Passes only when exactly one visible AlertControl is found and its HeaderText is not
            // blank. Zero or two visible controls fail the check.
            var findVisualChildren = this.FindVisualChildren<AlertControl>(alertControl => alertControl.IsVisible);
            return
                findVisualChildren.Count() == 1 &&
                !string.IsNullOrWhiteSpace(findVisualChildren.Single().HeaderText);
        }

        private sealed class AlertWindowAutomationPeer : WindowAutomationPeer
        {
            public AlertWindowAutomationPeer(AlertWindow owner) : base(owner)
            {
            }

            protected override string GetNameCore()
            {
                // Takes the first visible AlertControl, if there is one. Its header fills the
                // localized caption, or an empty string is used when none is found. A null lookup
                // result also becomes an empty string.
                var alertControl = Owner.FindVisualChild<AlertControl>(_ => _.IsVisible);

                return LocalizationManager.GetLocalizer<IStringLocalizer>("Alerts").GetString(
                    "AlertWindowCaption_AutomationName",
                    new Dictionary<string, object>
                    {
                        { "ProductName", AlertControl.GetProductType(Owner) },
                        { "Header", alertControl?.HeaderText ?? string.Empty }
                    }) ?? string.Empty;
            }
        }
    }
}
