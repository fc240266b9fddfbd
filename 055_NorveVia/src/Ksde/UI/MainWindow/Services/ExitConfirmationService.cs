/*
 * Stores the latest exit-confirmation reason and notifies subscribers when it is set. The reason
 * stays pending until SetConfirmationShown clears it, so a listener that subscribes late can still
 * read it.
 */
using NorveVia.Ksde.UI.MainWindow.Confirmations.ProductExit;
using System;

namespace NorveVia.Ksde.UI.MainWindow.Services
{
    public sealed class ExitConfirmationService
    {
        public event Action<ExitProductConfirmationReason> OnExitConfirmationRequested;

        public ExitProductConfirmationReason? PendingConfirmation { get; private set; }

        public void SetConfirmationShown()
        {
            PendingConfirmation = null;
        }

        public void ShowExitConfirmation(ExitProductConfirmationReason reason)
        {
            PendingConfirmation = reason;
            OnExitConfirmationRequested?.Invoke(reason);
        }
    }
}
