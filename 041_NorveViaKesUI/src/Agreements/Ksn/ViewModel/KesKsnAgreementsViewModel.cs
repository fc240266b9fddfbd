/*
 * Backs the Ksn agreement window by showing the agreement text and startup mode from
 * KesKsnAgreementManager and turning Agree, Disagree and window closing into calls to the
 * manager's ChangeKsnState. Agreeing records acceptance and requests close at once. Disagreeing or
 * closing the window first raises CancelKsnRequest and records a decline only if the confirmation
 * callback runs. A close-all request from the manager closes the window without recording
 * anything.
 */
using System.ComponentModel;
using JetBrains.Annotations;
using NorveVia.Kes.UI.Agreements.Ksn.Service;
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using System.Windows.Input;

namespace NorveVia.Kes.UI.Agreements.Ksn.ViewModel
{
    public class KesKsnAgreementsViewModel : BaseViewModel
    {
        private readonly KesKsnAgreementManager _ksnAgreementManager;
        
        public ConfirmationRequest CancelKsnRequest { get; } = new ConfirmationRequest();

        /// <summary>
        /// The setter raises change notification only on an actual change, so repeated close
        /// requests notify once.
        /// </summary>
        public bool CloseRequested
        {
            get => _closeRequested;
            private set
            {
                if (_closeRequested == value)
                    return;

                Tracer.TraceInformation("CloseRequested");

                _closeRequested = value;
                RaisePropertyChanged(nameof(CloseRequested));
            }
        }

        private bool _closeRequested;
        private bool _cancelWindowClosing;

        public KesKsnAgreementsViewModel([NotNull] KesKsnAgreementManager ksnAgreementManager, ProductUrlProvider productUrlProvider)
        : base("KesKsnSettings")
        {
            Guard.ArgumentIsNotNull(ksnAgreementManager);
            Guard.ArgumentIsNotNull(productUrlProvider);

            _ksnAgreementManager = ksnAgreementManager;

            AgreeCommand = new DelegateCommand(() => ChangeKsnState(true));
            DisagreeCommand = new DelegateCommand(() => ChangeKsnState(false));
            // Opens the marketing link from the product URL provider in the default browser
            // asynchronously.
            LearnMoreCommand = new DelegateCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.KsnMarketingLink));

            // Subscribed through WeakEventHandler.Wrap with its own unsubscribe action, so a
            // close-all request from the manager reaches CloseKsnAgreementsRequest.
            _ksnAgreementManager.CloseKsnAgreementsRequest +=
                WeakEventHandler.Wrap(CloseKsnAgreementsRequest, eh => _ksnAgreementManager.CloseKsnAgreementsRequest -= eh);

            OnWindowClosingCommand = new DelegateCommand<CancelEventArgs>(OnWindowClose);

            // Starting true makes the first close attempt go through the confirmation in
            // OnWindowClose.
            CancelWindowClosing = true;
        }

        private void OnWindowClose(CancelEventArgs e)
        {
            // Every path that requests close clears this flag first, so a later closing attempt
            // skips the confirmation.
            if (CancelWindowClosing)
            {
                CancelKsnRequest.Raise(() =>
                {
                    _ksnAgreementManager.ChangeKsnState(isAccepted: false);
                    CancelWindowClosing = false;
                    CloseRequested = true;
                });
            }
        }

        public bool CancelWindowClosing
        {
            get => _cancelWindowClosing;
            set
            {
                if (_cancelWindowClosing == value)
                    return;

                _cancelWindowClosing = value;
                RaisePropertyChanged(nameof(CancelWindowClosing));
            }
        }

        public DelegateCommand<CancelEventArgs> OnWindowClosingCommand { get; set; }
        
        /// <summary>
        /// Closes without calling ChangeKsnState. CancelWindowClosing is cleared before
        /// CloseRequested so that the closing that follows does not ask for confirmation.
        /// </summary>
        private void CloseKsnAgreementsRequest()
        {
            Tracer.TraceInformation("Close ksn agreement window because ksn agreement is accepted in other user session");
            CancelWindowClosing = false;
            CloseRequested = true;
        }

        public ICommand AgreeCommand { set; get; }
        public ICommand DisagreeCommand { set; get; }
        public ICommand LearnMoreCommand { get; }

        /// <summary>
        /// Each read calls GetKsnAgreementText, which reloads the agreement and replaces the
        /// manager's current agreement info that a later patch-mode ChangeKsnState saves.
        /// </summary>
        public string AgreementText => _ksnAgreementManager.GetKsnAgreementText();
        public KsnAgreementStartupMode KsnAgreementStartupMode => _ksnAgreementManager.KsnAgreementStartupMode;

        private void ChangeKsnState(bool value)
        {
            if (value)
            {
                _ksnAgreementManager.ChangeKsnState(isAccepted: true);
                // Clearing CancelWindowClosing before setting CloseRequested keeps the resulting
                // close from raising the cancel confirmation.
                CancelWindowClosing = false;
                CloseRequested = true;
                return;
            }

            // A decline is recorded only if the confirmation callback runs; otherwise the state
            // and the window stay as they were.
            CancelKsnRequest.Raise(() =>
            {
                _ksnAgreementManager.ChangeKsnState(isAccepted: false);
                CancelWindowClosing = false;
                CloseRequested = true;
            });
        }
    }
}
