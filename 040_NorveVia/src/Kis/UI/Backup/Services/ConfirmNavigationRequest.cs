/*
 * Defines a callback that receives a bool continuation, two interaction requests (one for a
 * save-changes question, one for a save-as-draft question) and the view model concerned.
 */
using System;
using NorveVia.Kis.UI.Backup.ViewModel.BackupWizard;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Backup.Services
{
    public delegate void ConfirmNavigationRequest(
        Action<bool> continuationCallback,
        InteractionRequest<AskNeedSaveChangesInteractionObject> showAskNeedSaveChangesInteractionRequest,
        InteractionRequest<AskNeedSaveAsDraftInteractionObject> showAskNeedSaveAsDraftInteractionRequest,
        object viewModel);
}
