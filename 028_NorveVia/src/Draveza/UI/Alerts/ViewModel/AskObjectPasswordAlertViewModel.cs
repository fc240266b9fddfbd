/*
 * Shows an alert asking for the password of an archive object and writes the user's answer into
 * the request object taken from the alert context. The three answer commands are AlertCommands
 * bound to that same context. Each command's delegate changes the captured request: it sets the
 * encrypted password, a result code or the apply-to-all flags. The password is encrypted only when
 * OkCommand runs, so Password must already hold the entered text by then.
 */
using System.Security;
using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;

namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    public sealed class AskObjectPasswordAlertViewModel : BaseAlertViewModel
    {
        private readonly IPasswordCrypt _passwordCrypt;

        /// <summary>
        /// Starts as an empty SecureString, so OkCommand has a non-null value to encrypt unless a
        /// caller assigns null.
        /// </summary>
        public SecureString Password { get; set; } = new SecureString();

        public AskObjectPasswordAlertViewModel(
            IParameterizedAlertContext<AskObjectPassword> сontext,
            IPasswordCrypt passwordCrypt,
            ProductType productType,
            InformationCommandFactory informationCommandFactory)
        {
            Guard.ArgumentIsNotNull(сontext);
            Guard.ArgumentIsNotNull(passwordCrypt);
            Guard.ArgumentIsNotNull(informationCommandFactory);

            _passwordCrypt = passwordCrypt;

            // All three command delegates below capture and write into this local
            // askObjectPassword.
            var askObjectPassword = сontext.RequestParameter;
            ArchiveObject = askObjectPassword.ArchiveObject;

            OkCommand = new AlertCommand(сontext, () =>
            {
                // Шифрует пароль для передачи его в поток логики
                askObjectPassword.Password = _passwordCrypt.EncryptString(Password);
                askObjectPassword.ResultAction = 256u;
            });

            // SkipCommand and SkipAllCommand store the same result code 1024u. The only difference
            // is that SkipAllCommand also adds the ApplyToAll flag.
            SkipCommand = new AlertCommand(сontext, () =>
            {
                askObjectPassword.ResultAction = 1024u;
            });

            SkipAllCommand = new AlertCommand(сontext, () =>
            {
                ApplyToAll all = ApplyToAll.ApplyToAll;

                // SetFlag keeps any flags already set in ApplyToAll and adds ApplyToAll to them.
                askObjectPassword.ApplyToAll = EnumOperations.SetFlag(askObjectPassword.ApplyToAll, all);
                askObjectPassword.ResultAction = 1024u;
            });

            // When IsKes() is true, no help command is created and ShowMoreInfoCommand stays null,
            // so the view must accept a null command.
            if (productType.IsKes())
            {
                ShowMoreInfoCommand = null;
            }
            else
            {
                ShowMoreInfoCommand = informationCommandFactory.GetHelpAskObjectPasswordAlertLinkCommand();
            }
        }

        #region Свойства, связанные с уведомлением

        public string ArchiveObject { get; }

        #endregion

        #region Команды, реализующие действия внутри уведомления

        public ICommand OkCommand { get; }

        public ICommand SkipCommand { get; }

        public ICommand SkipAllCommand { get; }

        public ICommand ShowMoreInfoCommand { get; }

        #endregion
    }
}
