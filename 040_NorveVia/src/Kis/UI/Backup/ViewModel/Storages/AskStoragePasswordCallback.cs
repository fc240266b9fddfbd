/*
 * Receives the entered password as a SecureString and whether it should be applied.
 */
using System.Security;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages
{
    public delegate void AskStoragePasswordCallback(SecureString password, bool shouldApply);
}
