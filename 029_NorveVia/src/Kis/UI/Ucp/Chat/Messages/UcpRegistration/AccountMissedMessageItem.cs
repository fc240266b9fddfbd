using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration
{
    /// <summary>
    /// Tells that no account exists for the e-mail: the user creates a profile, tries to connect
    /// again or uses another e-mail.
    /// </summary>
    public sealed class AccountMissedMessageItem : UcpBaseMessageItem
    {
        public AccountMissedMessageItem(
            string email,
            Action createProfile,
            Action retryAction,
            IUcpCommandControllerBase commandController)
        {
            Guard.ArgumentIsNotNull(createProfile, nameof(createProfile));
            Guard.ArgumentIsNotNull(retryAction, nameof(retryAction));
            Guard.ArgumentIsNotNull(commandController, nameof(commandController));

            Email = email ?? string.Empty;
            CreateProfileCommand = new DelegateCommand(createProfile);
            RetryCommand = new DelegateCommand(retryAction);
            UseOtherEmailCommand = new DelegateCommand(() => commandController.UseOtherEmail(this));
        }

        public string Email { get; }

        public ICommand CreateProfileCommand { get; }

        public ICommand RetryCommand { get; }

        public ICommand UseOtherEmailCommand { get; }
    }
}
