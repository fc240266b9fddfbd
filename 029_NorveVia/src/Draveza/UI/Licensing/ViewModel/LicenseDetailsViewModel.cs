/*
 * Drives the license details view. The constructor wires commands for reading agreements and
 * copying the license number, and fixes several visibility flags once from rebranding, agreement
 * and connection state. Activate and Deactivate must be called in pairs: between them the view
 * model listens to the active-license provider and the detailed-state provider. License-state
 * events re-raise the pass-through license fields. Detailed-state events rebuild the optional
 * delete-license action, and whether that action exists decides if the delete button shows.
 * Activate also runs both refreshes once, so the view fills without waiting for an event.
 */
using JetBrains.Annotations;
using NorveVia.Kis.BL.Contracts.Account;
using NorveVia.Kis.BL.Contracts.Account.Models;
using NorveVia.Kis.BL.Contracts.Agreements.Interfaces;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Licensing.Services;
using NorveVia.Kis.UI.Licensing.ViewModel.Actions;
using NorveVia.Kis.UI.Licensing.ViewModel.MainLicenseNotificationPanel;
using NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.Factories;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Serialization;
using System;
using System.Linq;
using System.Windows.Input;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.UI.Licensing.ViewModel
{
    [UiEventStatistics]
    public sealed class LicenseDetailsViewModel : BaseLicenseInformationViewModel
    {
        /// <summary>
        /// Stays null until RefreshNotification finds a DeleteLicense action that the factory can
        /// turn into a view model. Null hides the delete button.
        /// </summary>
        private BaseLicenseActionViewModel _deletePrimaryLicenseAction;
        private readonly IActiveLicenseStateProvider _activeLicenseStateProvider;
        private readonly IDetailedLicenseStateProvider _detailedLicenseStatesProvider;
        private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
        /// <summary>
        /// Left null when the personal-data link is hidden, so Text then returns null. Otherwise
        /// the agreement text is fetched on the first read of Text and kept by the Lazy.
        /// </summary>
        private readonly Lazy<string> _text;
        private readonly LicensingFacade _licensingFacade;
        private readonly LicenseActionsFactory _licenseActionsFactory;

        /// <summary>
        /// A null accountShareLicenseViewModelFactory is checked inside the base-call argument,
        /// before Create runs and before the base constructor gets the share-license view model.
        /// </summary>
        public LicenseDetailsViewModel(
            IRebrandingParameters rebrandingParameters,
            IActiveLicenseStateProvider activeLicenseStateProvider,
            AccountShareLicenseViewModelFactory accountShareLicenseViewModelFactory,
            [NotNull] AgreementsManager agreementsManager,
            [NotNull] UcpService ucpService,
            [NotNull] MainLicenseStatusPanelDetailsViewModel mainLicenseNotificationPanelDetailsViewModel,
            [NotNull] ViewNavigator viewNavigator,
            IDetailedLicenseStateProvider detailedLicenseStatesProvider,
            [NotNull] PurchaseScenarioHolder purchaseScenarioHolder,
            [NotNull] LicensingFacade licensingFacade,
            LicenseActionsFactory licenseActionFactory
        ) : base(Guard.EnsureArgumentIsNotNull(accountShareLicenseViewModelFactory, nameof(accountShareLicenseViewModelFactory)).Create())
        {
            // These four are guarded but not stored in fields. viewNavigator stays alive only
            // through the command lambdas, and the others are used only during construction.
            Guard.ArgumentIsNotNull(rebrandingParameters, nameof(rebrandingParameters));
            Guard.ArgumentIsNotNull(agreementsManager, nameof(agreementsManager));
            Guard.ArgumentIsNotNull(ucpService, nameof(ucpService));
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));

            _activeLicenseStateProvider = Guard.EnsureArgumentIsNotNull(activeLicenseStateProvider, nameof(activeLicenseStateProvider));
            _detailedLicenseStatesProvider = Guard.EnsureArgumentIsNotNull(detailedLicenseStatesProvider, nameof(detailedLicenseStatesProvider));
            _purchaseScenarioHolder = Guard.EnsureArgumentIsNotNull(purchaseScenarioHolder, nameof(purchaseScenarioHolder));
            _licensingFacade = Guard.EnsureArgumentIsNotNull(licensingFacade, nameof(licensingFacade));
            _licenseActionsFactory = Guard.EnsureArgumentIsNotNull(licenseActionFactory, nameof(licenseActionFactory));
            
            ShowEulaCommand = new DelegateCommand(() => viewNavigator.ShowAgreementForRead(AgreementType.Eula));
            ShowDpdpAgreementCommand = new DelegateCommand(() => viewNavigator.ShowAgreementForRead(AgreementType.Dpdp));
            // The DPDP flag is read once here, so a later culture change does not update it for
            // this instance.
            ShouldShowDpdp = agreementsManager.IsDpdpAgreementSupportedByCurrentCulture();
            ShowMyDaldarioCommand = new DelegateCommand(() => viewNavigator.ShowAgreementForRead(AgreementType.PersonalData));
            // The link is hidden if any one condition holds. For example, with the agreement
            // accepted and registration done, a true ShouldHideMyAccountLink still hides it and
            // leaves _text null. All three are checked only at construction.
            ShouldHideMyDaldario = rebrandingParameters.ShouldHideMyAccountLink
                                    || !agreementsManager.IsAgreementAccepted(AgreementType.PersonalData)
                                    || !ucpService.UcpConnectionStatus.IsRegistered();

            ShouldHideLicenseNumber = rebrandingParameters.ShouldHideLicenseNumber;
            
            Trace.TraceInformation($"MyDaldario button visible: {!ShouldHideMyDaldario}");

            // The agreement text is loaded only when the link is visible, which matches the Text
            // getter returning null otherwise.
            if (!ShouldHideMyDaldario)
            {
                _text = new Lazy<string>(() => agreementsManager.GetAcceptedOrLatestAgreementText(AgreementType.PersonalData));
            }

            // The lambda reads LicenseNumber when the command runs, not at construction, so it
            // copies whatever number is current at that moment.
            CopyLicenseCommand = new DelegateCommand(() => CopyLicense(activeLicenseStateProvider.LicenseNumber));

            MainLicenseStatusPanelViewModel = Guard.EnsureArgumentIsNotNull(mainLicenseNotificationPanelDetailsViewModel, nameof(mainLicenseNotificationPanelDetailsViewModel));
        }

        public string Text => _text?.Value;

        public string LicenseNumber => _activeLicenseStateProvider.LicenseNumber;

        public ICommand ShowEulaCommand { get; }

        public ICommand ShowDpdpAgreementCommand { get; }

        public bool ShouldShowDpdp { get; }

        public ICommand ShowMyDaldarioCommand { get; }

        public bool ShouldHideMyDaldario { get; }
        
        public bool ShouldHideLicenseNumber { get; }

        public ICommand CopyLicenseCommand { get; }

        public BaseLicenseActionViewModel DeletePrimaryLicenseAction
        {
            get => _deletePrimaryLicenseAction;
            // Private setter, so only RefreshNotification changes the action. It raises the
            // derived ShouldShowDeleteLicenseButton as well, because that value depends on this
            // one.
            private set
            {
                _deletePrimaryLicenseAction = value;

                Trace.TraceInformation($"Show delete license button: {ShouldShowDeleteLicenseButton}");

                RaisePropertyChanged(nameof(ShouldShowDeleteLicenseButton));
                RaisePropertyChanged(nameof(DeletePrimaryLicenseAction));
            }
        }

        public bool ShouldShowDeleteLicenseButton => DeletePrimaryLicenseAction != null;
        
        /// <summary>
        /// The activation date is shown only for non-subscription licenses.
        /// UpdateLicenseInformation raises this together with the dates.
        /// </summary>
        public bool ShouldShowLicenseActivationDateTime => !_activeLicenseStateProvider.IsSubscriptionLicense;

        /// <summary>
        /// This and the following license getters pass straight through to the provider. They are
        /// refreshed only by name in UpdateLicenseInformation.
        /// </summary>
        public uint LicensePcCount => _activeLicenseStateProvider.LicensePcCount;
        
        public uint LicenseLifespan => _activeLicenseStateProvider.LifespanInDays;

        public DateTime LicenseActivationDateTime => _activeLicenseStateProvider.LicenseActivationDate;

        public DateTime LicenseExpirationDateTime => _activeLicenseStateProvider.LicenseExpirationDate;

        public bool IsOemPreinstall => _licensingFacade.Product.IsOemPreinstall;
        
        public override BaseMainLicenseStatusPanelViewModel MainLicenseStatusPanelViewModel { get; }

        /// <summary>
        /// Subscribes first, then refreshes from current provider values and the provider's current
        /// LicenseStates, so the view shows data at once.
        /// </summary>
        public override void Activate()
        {
            base.Activate();
            _activeLicenseStateProvider.LicenseStateChanged += LicenseStateChanged;
            _detailedLicenseStatesProvider.Changed += DetailedLicenseStateChanged;
            UpdateLicenseInformation();
            RefreshNotification(_detailedLicenseStatesProvider.LicenseStates);
        }

        /// <summary>
        /// Removes exactly the two handlers Activate added. Two Activate calls without a Deactivate
        /// in between would attach each handler twice.
        /// </summary>
        public override void Deactivate()
        {
            base.Deactivate();
            _activeLicenseStateProvider.LicenseStateChanged -= LicenseStateChanged;
            _detailedLicenseStatesProvider.Changed -= DetailedLicenseStateChanged;
        }

        private void DetailedLicenseStateChanged(object sender, DataEventArgs<LicenseStates> eventArgs)
        {
            // The rebuild goes through InUiAsync and is not run inline in the event handler, so it
            // happens after this handler returns.
            InUiAsync(() => RefreshNotification(eventArgs.Value));
        }

        private void RefreshNotification(LicenseStates states)
        {
            // Null states, a missing primary state or missing actions all give null. Only the
            // first DeleteLicense action is used.
            var action = states?.PrimaryLicenseState?.Actions?.FirstOrDefault(action => action.Type == DetailedLicenseActionType.DeleteLicense);
            // Every call assigns the property, so notifications are raised even when nothing
            // changed. If the factory returns false, the action becomes null and the button is
            // hidden.
            DeletePrimaryLicenseAction = action != null && _licenseActionsFactory.TryCreateLicencesActionViewModel(action, _purchaseScenarioHolder, out var deletePrimaryLicennseAction) 
                ? deletePrimaryLicennseAction 
                : null;
        }

        private void LicenseStateChanged(object sender, EventArgs e)
        {
            UpdateLicenseInformation();
        }

        /// <summary>
        /// Only raises names, so bindings re-read the provider. LicenseNumber and IsOemPreinstall
        /// are not raised here and keep the values they were first read with.
        /// </summary>
        private void UpdateLicenseInformation()
        {
            RaisePropertyChanged(nameof(LicensePcCount));
            RaisePropertyChanged(nameof(LicenseLifespan));
            RaisePropertyChanged(nameof(LicenseActivationDateTime));
            RaisePropertyChanged(nameof(LicenseExpirationDateTime));
            RaisePropertyChanged(nameof(ShouldShowLicenseActivationDateTime));
            Trace.TraceInformation($"Show license activation date: {ShouldShowLicenseActivationDateTime}");
        }

        private void CopyLicense(string licenseNumber)
        {
            Trace.TraceInformation("Copy license number to clipboard");
            System.Windows.Clipboard.SetText(licenseNumber);
        }
    }
}
