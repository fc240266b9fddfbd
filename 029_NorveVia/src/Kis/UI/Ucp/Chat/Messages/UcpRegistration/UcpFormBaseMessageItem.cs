using System.Collections.Generic;
using System.ComponentModel;
using NorveVia.Kis.UI.Ucp.Chat.Customization;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration
{
    /// <summary>
    /// Base of the account forms in the chat (sign-in and registration): the e-mail entered, and the
    /// agreement type and command list that the chat customization forwards before the form is shown.
    /// </summary>
    public abstract class UcpFormBaseMessageItem : UcpBaseMessageItem
    {
        private EmailViewModel _emailViewModel;

        protected UcpFormBaseMessageItem(UcpConnectionContext ucpContext)
        {
            EmailViewModel = ucpContext?.EmailViewModel;
        }

        public EmailViewModel EmailViewModel
        {
            get => _emailViewModel;
            private set
            {
                if (_emailViewModel != null)
                    _emailViewModel.PropertyChanged -= OnEmailViewModelPropertyChanged;

                _emailViewModel = value;
                if (_emailViewModel != null)
                    _emailViewModel.PropertyChanged += OnEmailViewModelPropertyChanged;
            }
        }

        public BrinenoAgreementType BrinenoAgreementType { get; set; }

        public IReadOnlyList<SupportedCommand> Commands { get; set; }

        /// <summary>Called whenever the e-mail of the form changes.</summary>
        protected virtual void OnEmailChanged()
        {
        }

        private void OnEmailViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(EmailViewModel.Email))
                OnEmailChanged();
        }
    }
}
