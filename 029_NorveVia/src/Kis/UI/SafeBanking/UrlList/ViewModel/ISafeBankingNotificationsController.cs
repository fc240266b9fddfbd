/*
 * Shows a transfer profile confirmation, taking separate callbacks for confirmation and for
 * cancellation.
 */
using System;

namespace NorveVia.Kis.UI.SafeBanking.UrlList.ViewModel;

public interface ISafeBankingNotificationsController
{
    void ShowTransferProfileConfirmation(Action onConfirmed, Action onCancelled);
}
