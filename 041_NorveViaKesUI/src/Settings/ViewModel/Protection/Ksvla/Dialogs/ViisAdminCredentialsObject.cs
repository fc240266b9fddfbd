using System;
using System.Security;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla.Dialogs
{
    /// <summary>
    /// Confirmation payload for the integration server administrator prompt: the dialog tests the
    /// entered administrator login and password with the check it is given.
    /// </summary>
    public sealed class ViisAdminCredentialsObject : ConfirmationObject
    {
        private readonly Func<string, SecureString, KsvlaError> _tryGetCredentials;

        public ViisAdminCredentialsObject(Func<string, SecureString, KsvlaError> tryGetCredentials)
        {
            _tryGetCredentials = tryGetCredentials ?? throw new ArgumentNullException(nameof(tryGetCredentials));
        }

        public KsvlaError CheckCredentials(string adminLogin, SecureString adminPassword) =>
            _tryGetCredentials(adminLogin, adminPassword);
    }
}
