/*
 * Payload for the no-permission info dialog, carrying a list item's owner account. The item raises
 * it only through a command that is enabled once that account has loaded as non-null.
 */
using NorveVia.Kis.UI.Services.User;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.PotentiallyUnwantedProgram.PupList.ViewModel.Common.Confirmations
{
    public sealed class PupsNoPermissionConfirmation : InteractionObject
    {
        public UserAccountInfo OwnerAccount { get; private set; }

        public PupsNoPermissionConfirmation(UserAccountInfo ownerAccount)
        {
            OwnerAccount = ownerAccount;
        }
    }
}
