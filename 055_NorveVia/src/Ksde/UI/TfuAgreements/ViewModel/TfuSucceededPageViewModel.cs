/*
 * View model for the last page of the TFU agreements wizard, offering a finish command and links
 * to the agreements the user can read. At construction it asks the agreements manager once for the
 * readable agreement types and turns each one into a fixed visibility flag. It then builds one
 * command per link, each opening the agreement text in a dialog through the view launcher. VPN
 * statement commands differ: their text path comes from a VPN statement provider that is queried
 * up front. Nothing is recomputed later, so showing changed agreements needs a new instance.
 */
using System.Collections.Generic;
using System.Windows.Input;
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Agreements.TfuWizard;
using NorveVia.Ksde.UI.EULA.ViewModel;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Ksde.UI.TfuAgreements.ViewModel
{
    public sealed class TfuSucceededPageViewModel : TfuAgreementViewModelBase
    {
        public TfuSucceededPageViewModel(
            ITfuWizardController controller,
            ProductUrlProvider urlProvider,
            AgreementsManager agreementsManager,
            ViewLauncher viewLauncher,
            IVpnStatementProvider vpnStatementProvider)
            : base(controller)
        {
            Guard.ArgumentIsNotNull(controller, nameof(controller));
            Guard.ArgumentIsNotNull(urlProvider, nameof(urlProvider));
            Guard.ArgumentIsNotNull(agreementsManager, nameof(agreementsManager));
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));
            Guard.ArgumentIsNotNull(vpnStatementProvider, nameof(vpnStatementProvider));

            // The list is read only once, so every flag below is a snapshot. A type missing from
            // the list hides its link, but its command is still created.
            List<AgreementType> tfuAgreementTypes = agreementsManager.GetTfuAgreementTypesForRead();

            ShouldShowEulaLink = tfuAgreementTypes.Contains(AgreementType.Eula);
            ShouldShowDpdpLink = tfuAgreementTypes.Contains(AgreementType.Dpdp);
            ShouldShowKsnLink = tfuAgreementTypes.Contains(AgreementType.Ksn);
            ShouldShowMarketingLink = tfuAgreementTypes.Contains(AgreementType.Marketing);
            ShouldShowMyDaldarioLink = tfuAgreementTypes.Contains(AgreementType.MyDaldario);
            ShouldShowPangoVpnStatementLink = tfuAgreementTypes.Contains(AgreementType.PangoVpnStatement);
            ShouldShowPureVpnStatementLink = tfuAgreementTypes.Contains(AgreementType.PureVpnStatement);
            ShouldShowSdWanVpnStatementLink = tfuAgreementTypes.Contains(AgreementType.SdWanVpnStatement);
            ShouldShowSdWanGlobalVpnStatementLink = tfuAgreementTypes.Contains(AgreementType.SdWanGlobalVpnStatement);

            // Finishing only hands control back to the wizard controller.
            FinishCommand = new DelegateCommand(controller.Continue);
            // The agreement text is fetched each time a link is clicked, not when the view model
            // is built.
            ShowEulaCommand = new DelegateCommand(
                () =>
                    viewLauncher.ShowAgreement(AgreementDialogType.EndUserLicenseAgreement,
                        agreementsManager.GetAgreementText(AgreementType.Eula)));
            ShowDpdpCommand = new DelegateCommand(
                () =>
                    viewLauncher.ShowAgreement(AgreementDialogType.DigitalPersonalDataProtection,
                        agreementsManager.GetAgreementText(AgreementType.Dpdp)));
            ShowKsnCommand = new DelegateCommand(
                () =>
                    viewLauncher.ShowAgreement(AgreementDialogType.DaldarioSecurityNetwork,
                        agreementsManager.GetAgreementText(AgreementType.Ksn)));
            ShowMarketingCommand = new DelegateCommand(
                () =>
                    viewLauncher.ShowAgreement(AgreementDialogType.MarketingsAgreement,
                        agreementsManager.GetAgreementText(AgreementType.Marketing)));
            ShowMyDaldarioCommand = new DelegateCommand(
                () =>
                    viewLauncher.ShowAgreement(AgreementDialogType.MyDaldarioAgreement,
                        agreementsManager.GetAgreementText(AgreementType.MyDaldario)));

            // All four VPN statements are looked up now, whether or not their link flags are set.
            ShowPangoVpnStatementCommand = CreateShowVpnStatementCommand(
                VpnProvider.Pango, AgreementDialogType.PangoVpnStatement);
            ShowPureVpnStatementCommand = CreateShowVpnStatementCommand(
                VpnProvider.PureVpn, AgreementDialogType.PureVpnStatement);
            ShowSdWanVpnStatementCommand = CreateShowVpnStatementCommand(
                VpnProvider.SdWanRu, AgreementDialogType.SdWanVpnStatement);
            ShowSdWanGlobalVpnStatementCommand = CreateShowVpnStatementCommand(
                VpnProvider.SdWanGlobal, AgreementDialogType.SdWanGlobalVpnStatement);

            // Taken once at construction, like the link flags, and never refreshed.
            HasChangedAgreements = agreementsManager.HasChangedTfuAgreements;

            // This local function is declared after its calls, which C# allows, and it captures
            // the constructor's provider, launcher and manager. It requests the statement for one
            // provider and passes both the statement and its info through Guard.EnsureIsNotNull,
            // so that work happens at construction. It returns a command that reads the path from
            // the captured info when clicked and loads the text from that custom path.
            DelegateCommand CreateShowVpnStatementCommand(VpnProvider vpnProvider, AgreementDialogType agreementDialogType)
            {
                IVpnStatement vpnStatement = Guard.EnsureIsNotNull(
                    vpnStatementProvider.GetStatement(new VpnStatementConfig { VpnProvider = vpnProvider }));
                VpnStatementInfo vpnStatementAgreementInfo = Guard.EnsureIsNotNull(vpnStatement.GetInfo());

                return new DelegateCommand(
                    () =>
                        viewLauncher.ShowAgreement(agreementDialogType,
                            agreementsManager.GetAgreementTextWithCustomPath(vpnStatementAgreementInfo.Data.Path)));
            }
        }

        /// <summary>
        /// One flag per agreement type, each true only if that type was in the readable list at
        /// construction.
        /// </summary>
        public bool ShouldShowEulaLink { get; }
        public bool ShouldShowDpdpLink { get; }
        public bool ShouldShowKsnLink { get; }
        public bool ShouldShowMarketingLink { get; }
        public bool ShouldShowMyDaldarioLink { get; }
        public bool ShouldShowPangoVpnStatementLink { get; }
        public bool ShouldShowPureVpnStatementLink { get; }
        public bool ShouldShowSdWanVpnStatementLink { get; }
        public bool ShouldShowSdWanGlobalVpnStatementLink { get; }

        /// <summary>
        /// Bound to the page's finish action, which calls the controller's Continue.
        /// </summary>
        public ICommand FinishCommand { get; }

        /// <summary>
        /// Each command pairs one agreement type with one dialog type, as set up in the
        /// constructor.
        /// </summary>
        public ICommand ShowEulaCommand { get; }
        public ICommand ShowDpdpCommand { get; }
        public ICommand ShowKsnCommand { get; }
        public ICommand ShowMarketingCommand { get; }
        public ICommand ShowMyDaldarioCommand { get; }

        /// <summary>
        /// Each command opens the statement for the Pango, PureVpn, SdWanRu or SdWanGlobal
        /// provider, in that order, using the path that provider reported at construction.
        /// </summary>
        public ICommand ShowPangoVpnStatementCommand { get; }
        public ICommand ShowPureVpnStatementCommand { get; }
        public ICommand ShowSdWanVpnStatementCommand { get; }
        public ICommand ShowSdWanGlobalVpnStatementCommand { get; }

        /// <summary>
        /// A read-only value for bindings, fixed when the view model is built.
        /// </summary>
        public bool HasChangedAgreements { get; }
    }
}
