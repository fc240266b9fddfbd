using System;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Ksde.UI.MainWindow.Confirmations
{
    /// <summary>
    /// Warns that disconnecting while the kill switch is on leaves the connection unsecured; the
    /// actions run on the user's decision. The factory resolves it with the parameter names
    /// onConfirmed and onCanceled.
    /// </summary>
    public sealed class KillSwitchUnsecuredConnectionWarningConfirmation : ConfirmationObject
    {
        public KillSwitchUnsecuredConnectionWarningConfirmation(Action onConfirmed, Action onCanceled)
            : base(onConfirmed, onCanceled)
        {
        }
    }
}
