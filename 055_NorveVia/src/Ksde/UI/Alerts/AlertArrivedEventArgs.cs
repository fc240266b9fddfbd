/*
 * Carries an alert's view and the window that hosts it as one event payload; the constructor
 * rejects null for either, and both properties are set only there.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Alerts
{
    public sealed class AlertArrivedEventArgs
    {
        public AlertArrivedEventArgs(
            UserControl alertView,
            Window alertWindow)
        {
            Guard.ArgumentIsNotNull(alertView, nameof(alertView));
            Guard.ArgumentIsNotNull(alertWindow, nameof(alertWindow));
            View = alertView;
            Window = alertWindow;
        }

        public UserControl View { get; private set; }

        public Window Window { get; private set; }
    }
}
