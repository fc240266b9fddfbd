/*
 * Shows the text of one agreement and records whether the user accepts it. The constructor starts
 * reading the agreement file on a background task, and Text is assigned through ContinueOnUi once
 * the read finishes. The accept, reject and close commands all go through SetAcceptance, which
 * stores only an acceptance, invokes Finished and then sets CloseFlag. Between OnNavigatedTo and
 * OnNavigatedFrom the view model also listens to the manager, so an accepted change for the same
 * agreement type sets CloseFlag as well. Those two calls must come in pairs, or the handler stays
 * attached to the manager.
 */
namespace NorveVia.Kis.UI.Agreement.ViewModel
{
    using System;
    using System.IO;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using System.Windows.Threading;
    using DependencyInjection;
    using NorveVia.Kis.UI.Services.Settings;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.UI.Core;
    using NorveVia.UI.Core.Agreements;
    using NorveVia.UI.Framework.Eka.IoC.Injection;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Framework.Threading.Executing;
    using NorveVia.UI.Framework.UiKit.Navigation;
    using Lingvo;
    using Modern;
    using Modern.EkaInject;

    public class AcceptAgreementViewModel : BaseViewModel, INavigationAware
    {
        /// <summary>
        /// The tracer is static and named from AgreementsManager, so entries from this view model
        /// are logged under that component name.
        /// </summary>
        public static readonly ComponentTracer Trace = ComponentTracer.Get(nameof(AgreementsManager));
    
        private string _text;
        private bool _closeFlag;

        private readonly AgreementInfo _info;
        private readonly AgreementsManager _manager;

        /// <summary>
        /// Unlike info and manager, this value is not guarded and may be null; in that case
        /// SetAcceptance writes through _manager instead.
        /// </summary>
        private readonly AgreementSettingsController _agreementSettingsController;

        public AcceptAgreementViewModel(AgreementInfo info, AgreementsManager manager, AgreementSettingsController agreementSettingsController, ProductType productType)
        {
            Guard.ArgumentIsNotNull(info);
            Guard.ArgumentIsNotNull(manager);

            ProductType = productType;
            _info = info;
            _manager = manager;
            _agreementSettingsController = agreementSettingsController;

            AcceptCommand = new DelegateCommand(() => SetAcceptance(true));
            RejectCommand = new DelegateCommand(() => SetAcceptance(false));
            // Closing the dialog is treated exactly like rejecting it.
            ClosedCommand = new DelegateCommand(() => SetAcceptance(false));

            // The load is not awaited, so Text stays null until the read completes. The TextPath
            // guard runs synchronously, so a blank path fails the constructor rather than the
            // background task.
            LoadAgreementTextAsync(); 
        }

        private void OnAgreementAcceptanceChanged(object sender, AgreementAcceptanceEventArgs e)
        {
            if (e.AgreementType == _info.AgreementType && e.IsAccepted)
            {
                Trace.TraceInformation("Close AcceptAgreementDialog thru handle OnAgreementAcceptanceChanged");
                // CloseFlag is set through InUiAsync rather than directly, because the thread that
                // raises the manager's event is not fixed. Only an acceptance closes the dialog; a
                // rejection of the same type is ignored.
                InUiAsync(() => CloseFlag = true);
            }
        }

        public ICommand AcceptCommand { get; private set; }

        public ICommand RejectCommand { get; private set; }

        public ICommand ClosedCommand { get; private set; }

        public AgreementType AgreementType => _info.AgreementType;

        public string Text
        {
            get => _text;
            private set
            {
                _text = value;
                RaisePropertyChanged(nameof(Text));
            }
        }

        public ProductType ProductType { get; }

        /// <summary>
        /// Nothing in this class resets the flag, so once it is true it stays true.
        /// </summary>
        public bool CloseFlag
        {
            get => _closeFlag;

            private set
            {
                _closeFlag = value;
                RaisePropertyChanged(nameof(CloseFlag));
            }
        }

        public Action<bool> Finished { get; set; }

        public void OnNavigatedTo(NavigationContext context)
        {
            _manager.OnAgreementAcceptanceChanged += OnAgreementAcceptanceChanged;
        }

        public void OnNavigatedFrom(NavigationContext context)
        {
            _manager.OnAgreementAcceptanceChanged -= OnAgreementAcceptanceChanged;
        }

        public void BuildOptions(NavigationOptionsBuilder builder)
        {
        }

        /// <summary>
        /// When a settings controller is present it takes priority over the manager. A rejection
        /// stores nothing and only reports false and closes.
        /// </summary>
        private void SetAcceptance(bool isAccepted)
        {
            if (isAccepted)
            {
                if (_agreementSettingsController != null)
                {
                    _agreementSettingsController.ModifyAgreement(_info.AgreementType, isAccepted);
                }
                else
                {
                    _manager.SetAcceptance(_info.AgreementType, isAccepted);
                }
            }

            // Finished runs before CloseFlag changes, so the callback executes while the dialog is
            // still open.
            this.Finished?.Invoke(isAccepted);

            CloseFlag = true;
        }

        private void LoadAgreementTextAsync()
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(_info.TextPath);

            Task.Factory
                .StartNew(() => LoadAgreementText())
                .ContinueOnUi(text => Text = text);
        }

        private string LoadAgreementText()
        {
            try
            {
                return File.ReadAllText(_info.TextPath);
            }
            catch (Exception error)
            {
                Trace.TraceError("Error while read agreement data");
                ExceptionPolicy.ProcessExceptionInViewModel(error);
                // On failure Text becomes an empty string, not null, and the dialog still shows.
                return string.Empty;
            }
        }
    }
}
