/*
 * Holds the display data for one patch, plus two commands the patch list binds to. ShowEulaCommand
 * passes the current EulaAgreementInfo and KesEulaAgreementManager to the injected
 * EulaViewLauncher. OpenLearnMoreUrlCommand opens InfoUrl in the default browser. Both commands
 * read the settable properties when they run, so callers fill those properties in after
 * construction.
 */
using System;
using System.Windows.Input;
using NorveVia.Kes.UI.Agreements.Eula;
using NorveVia.Kes.UI.Agreements.Eula.Service;
using NorveVia.Kes.UI.Agreements.Ksn;
using NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.PatchUpdates.ViewModel
{
    public class PatchDataViewModel : BaseViewModel
    {
        #region Properties

        public ICommand ShowEulaCommand { get; }
        public ICommand OpenLearnMoreUrlCommand { get; }

        private bool _isChecked;
        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                _isChecked = value;
                // Only IsChecked raises change notification, and it does so on every set, even
                // when the value is unchanged. The other properties raise none, so a bound view
                // does not refresh when they change later.
                RaisePropertyChanged(nameof(IsChecked));
            }
        }
        public bool IsCritical { get; set; }
        public string Description { get; set; }
        public Guid Id { get; set; }
        public string InfoUrl { get; set; }
        public bool IsInstallAlways { get; set; }
        public uint InstallError { get; set; }
        public string InstallErrorText { get; set; }
        public DateTime InstallTime { get; set; }
        public Agreements.Ksn.KsnAgreementInfo KsnAgreementInfo { get; set; }
        public bool NeedApproveKsnAgreement { get; set; }
        public uint ProductLocale { get; set; }
        public DateTime ReleaseTime { get; set; }
        public UiPatchStatus PatchStatus { get; set; }
        public UpdateType UpdateType { get; set; }
        public bool IsUninstallable { get; set; }
        public string UpdateName { get; set; }
        public bool IsEulaAgreementAlreadyApprovedOrNotChanged { get; set; }
        public EulaAgreementInfo EulaAgreementInfo { get; set; }
        public KesEulaAgreementManager KesEulaAgreementManager { get; set; }

        #endregion

        #region Data

        private readonly EulaViewLauncher _eulaViewLauncher;

        #endregion Data

        #region ctor

        public PatchDataViewModel(
            EulaViewLauncher eulaViewLauncher)
        {
            Guard.ArgumentIsNotNull(eulaViewLauncher);

            _eulaViewLauncher = eulaViewLauncher;
            // The EULA command is enabled only while IsEulaAgreementAlreadyApprovedOrNotChanged is
            // false. The learn-more command is enabled only when InfoUrl has non-whitespace text,
            // so a null or "  " value disables it.
            ShowEulaCommand = new DelegateCommand(ShowEula, () => !IsEulaAgreementAlreadyApprovedOrNotChanged);
            OpenLearnMoreUrlCommand = new DelegateCommand(OpenLearnMoreUrl, () => !string.IsNullOrWhiteSpace(InfoUrl));
        }
        #endregion

        #region Private Methods

        private void ShowEula()
        {
            _eulaViewLauncher.ShowPatchUpdateEula(EulaAgreementInfo, KesEulaAgreementManager);
        }

        private void OpenLearnMoreUrl()
        {
            // The returned task is not awaited, so the command returns at once while the browser
            // opens.
            WebBrowserLauncher.OpenInDefaultBrowserAsync(InfoUrl);
        }
        #endregion
    }
}
