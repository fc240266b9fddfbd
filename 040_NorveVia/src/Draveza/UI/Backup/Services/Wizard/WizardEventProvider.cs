/*
 * Relays a wizard page-move result to subscribers: MoveToNextPage raises MovedToNextPage with the
 * result, and does nothing when no handler is attached.
 */
using System;

using NorveVia.Kis.UI.Backup.Services.Wizard;
namespace NorveVia.Kis.UI.Backup.Services.Wizard
{
    public sealed class WizardEventProvider : IWizardEventProvider
    {

        /// <inheritdoc/>
        public void MoveToNextPage(MoveToNextPageResult moveResult)
        {
            MovedToNextPage?.Invoke(moveResult);
        }

        /// <inheritdoc/>
        public event Action<MoveToNextPageResult>? MovedToNextPage;
    }
}
