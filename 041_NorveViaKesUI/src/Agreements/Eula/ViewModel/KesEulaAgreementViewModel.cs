/*
 * View model for the patch update EULA dialog. It exposes the agreement text and patch title, plus
 * two acceptance flags that must both be true before AcceptCommand can run. Each flag setter
 * re-evaluates the command. Accepting records the agreement Id with the manager, then sets
 * DialogResult and CloseFlag for the view to react to.
 */
using NorveVia.Kes.UI.Agreements.Eula.Service;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Agreements.Eula.ViewModel
{
    [ServiceRegistration(typeof(KesEulaAgreementViewModel), LifetimeManagerFactoryType.Transient)]
    public class KesEulaAgreementViewModel : BaseViewModel
    {
        public KesEulaAgreementViewModel(
            EulaAgreementInfo eulaAgreementInfo,
            KesEulaAgreementManager kesEulaAgreementManager)
            : base("KesEulaAgreement")
        {
            Guard.ArgumentIsNotNull(eulaAgreementInfo, nameof(eulaAgreementInfo));
            Guard.ArgumentIsNotNull(kesEulaAgreementManager, nameof(kesEulaAgreementManager));

            _eulaAgreementInfo = eulaAgreementInfo;
            _kesEulaAgreementManager = kesEulaAgreementManager;

            Text = eulaAgreementInfo.Text;
            PatchTitle = eulaAgreementInfo.PatchTitle;

            // Both flags start false, so the command is disabled until the user sets each one.
            AcceptCommand = new DelegateCommand(AcceptEula, () => _isEulaReadAccepted && _isPrivacyPolicyAccepted);
        }

        public string Text { get; }
        public string PatchTitle { get; }

        public bool IsEulaReadAccepted
        {
            get => _isEulaReadAccepted;
            set
            {
                _isEulaReadAccepted = value;
                RaisePropertyChanged(nameof(IsEulaReadAccepted));
                // Without this call, the bound command would keep its old enabled state after a
                // flag change.
                AcceptCommand.RaiseCanExecuteChanged();
            }
        }

        public bool IsPrivacyPolicyAccepted
        {
            get => _isPrivacyPolicyAccepted;
            set
            {
                _isPrivacyPolicyAccepted = value;
                RaisePropertyChanged(nameof(IsPrivacyPolicyAccepted));
                AcceptCommand.RaiseCanExecuteChanged();
            }
        }

        public DelegateCommand AcceptCommand { get; set; }

        public bool CloseFlag
        {
            get => _closeFlag;
            set
            {
                // Setting the current value again raises no notification and writes no trace;
                // DialogResult has no such check and notifies on every set.
                if (value == _closeFlag) return;
                Tracer.TraceInformation($"CloseFlag set to {value}");
                _closeFlag = value;
                RaisePropertyChanged(nameof(CloseFlag));
            }
        }

        public bool? DialogResult
        {
            get => _dialogResult;
            set
            {
                _dialogResult = value;
                RaisePropertyChanged(nameof(DialogResult));
            }
        }

        #region Private

        /// <summary>
        /// DialogResult is set before CloseFlag, so it already holds true when the CloseFlag change
        /// is raised.
        /// </summary>
        private void AcceptEula()
        {
            // Accepting the same agreement twice adds its Id to the list twice.
            _kesEulaAgreementManager?.AcceptedPatchUpdateEulaGuidList.Add(_eulaAgreementInfo.Id);
            DialogResult = true;
            CloseFlag = true;
        }

        private bool _isEulaReadAccepted;
        private bool _isPrivacyPolicyAccepted;

        private bool _closeFlag;
        private bool? _dialogResult;
        private readonly EulaAgreementInfo _eulaAgreementInfo;
        private readonly KesEulaAgreementManager _kesEulaAgreementManager;

        #endregion
    }
}
