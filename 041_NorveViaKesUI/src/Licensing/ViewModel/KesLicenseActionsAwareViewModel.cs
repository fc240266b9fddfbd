/*
 * Base view model that keeps a list of license actions and a trial flag in step with the license
 * state provider. The actions are hidden in support mode, in IsPpu mode or when KSVLA is
 * available. The constructor reads the IsPpu state once and subscribes weakly to cloud status
 * changes. Activate subscribes to license state changes and refreshes at once, and Deactivate
 * detaches that handler. License changes are posted to the UI thread asynchronously. IsPpu changes
 * run synchronously on the UI thread, reload the license state and raise ShouldHideLicenseActions
 * through OnIsPpuChanged.
 */
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Kes.UI.ServerConsole.DataProvider;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using System.Windows.Threading;

namespace NorveVia.Kes.UI.Licensing.ViewModel
{
    public abstract class KesLicenseActionsAwareViewModel : BaseViewModel, IActivationAware
    {
        private readonly KesLicenseActionsFactory _licenseActionsFactory;
        private readonly IPersonalCloudStatusProvider _personalCloudStatusProvider;
        private readonly IKsvlaAvailabilityService _ksvlaAvailabilityService;
        private bool _isSupportMode;
        private readonly PersonalCloudStatusEventsSubscription _personalCloudStatusEvents;

        protected KesLicenseActionsAwareViewModel(
            KesLicenseStateProvider licenseStateProvider, 
            KesLicenseActionsFactory licenseActionsFactory, 
            IPersonalCloudStatusProvider personalCloudStatusProvider,
            PersonalCloudStatusEventsSubscription personalCloudStatusEvents,
            IKsvlaAvailabilityService ksvlaAvailabilityService)
        {
            LicenseStateProvider = Guard.EnsureArgumentIsNotNull(licenseStateProvider, nameof(licenseStateProvider));
            _licenseActionsFactory = Guard.EnsureArgumentIsNotNull(licenseActionsFactory, nameof(licenseActionsFactory));
            _personalCloudStatusProvider = Guard.EnsureArgumentIsNotNull(personalCloudStatusProvider, nameof(personalCloudStatusProvider));
            _ksvlaAvailabilityService = Guard.EnsureArgumentIsNotNull(ksvlaAvailabilityService, nameof(ksvlaAvailabilityService));
            _personalCloudStatusEvents = Guard.EnsureArgumentIsNotNull(personalCloudStatusEvents, nameof(personalCloudStatusEvents));
            SubsribeEvents(personalCloudStatusEvents);
            var isPpu = default(bool);
            // The state comes back through the ref argument, which starts as false.
            _personalCloudStatusProvider.GetPersonalCloudState(ref isPpu);
            IsPpu = isPpu;
            KesLicensingTracer.TraceInformation($"IsPpu mode: {IsPpu}");
            LicenseActions = new BulkObservableCollection<KesLicenseAction>();
            // This is a snapshot taken at construction, while ShouldHideLicenseActions asks the
            // service again on every read.
            IsKsvlaAvailable = _ksvlaAvailabilityService.IsKsvlaAvailable;
        }

        public BulkObservableCollection<KesLicenseAction> LicenseActions { get; }

        /// <summary>
        /// This is computed and raises no change of its own, so the IsSupportMode setter and
        /// OnIsPpuChanged raise it for it.
        /// </summary>
        public bool ShouldHideLicenseActions => IsSupportMode || IsPpu || _ksvlaAvailabilityService.IsKsvlaAvailable;

        public bool IsSupportMode
        {
            get => _isSupportMode;
            set
            {
                // Skipping equal values avoids extra notifications and an extra call to
                // OnIsSupportModeChanged.
                if (_isSupportMode == value)
                {
                    return;
                }

                _isSupportMode = value;
                RaisePropertyChanged(nameof(IsSupportMode));
                RaisePropertyChanged(nameof(ShouldHideLicenseActions));
                OnIsSupportModeChanged();
            }
        }

        /// <summary>
        /// The comparison with true turns a null CheckLicensesInfo into false.
        /// </summary>
        public bool IsTrialActive => CheckLicensesInfo?.IsActiveLicenseTrial() == true;

        public bool IsKsvlaAvailable { get; set; }

        public virtual void Activate()
        {
            // Subscribing before the first read means a change raised during that read still
            // causes a refresh.
            LicenseStateProvider.Changed += OnLicenseStateChanged;

            RefreshCheckLicensesInfo(LicenseStateProvider.GetLicenseState());
            RefreshLicenseActions();
        }

        public virtual void Deactivate()
        {
            // Only the license handler is detached here, and the weak cloud status subscription
            // stays in place.
            LicenseStateProvider.Changed -= OnLicenseStateChanged;
        }

        protected bool IsPpu { get; private set; }

        protected KesLicenseStateProvider LicenseStateProvider { get; }

        protected CheckLicensesInfo CheckLicensesInfo { get; private set; }

        protected virtual void OnLicenseStateChanged(object sender, DataEventArgs<CheckLicensesResult> e)
        {
            // The event can arrive off the UI thread, so both refreshes are queued to the UI
            // thread and run there in order.
            InUiAsync(() =>
            {
                RefreshCheckLicensesInfo(e.Value.CurrentCheckLicensesInfo);
                RefreshLicenseActions();
            });
        }

        protected virtual void OnIsSupportModeChanged()
        {
        }

        protected virtual void OnIsPpuChanged()
        {
            // An override must call this base method, or bindings to ShouldHideLicenseActions will
            // not update when IsPpu changes.
            RaisePropertyChanged(nameof(ShouldHideLicenseActions));
        }

        private void RefreshCheckLicensesInfo(CheckLicensesInfo checkLicensesInfo)
        {
            CheckLicensesInfo = checkLicensesInfo;
            RaisePropertyChanged(nameof(IsTrialActive));
        }

        private void RefreshLicenseActions()
        {
            var licenseActions = _licenseActionsFactory.CreateLicenseActions();

            // Reset replaces the whole contents with the new set of actions, rather than merging
            // them.
            LicenseActions.Reset(licenseActions);
            KesLicensingTracer.TraceLicenseActions($"{GetType().Name}: showing {LicenseActions.Count} license actions:", LicenseActions);
        }

        private void PersonalCloudStatusChanged(bool isPpu)
        {
            // This is logged even when the value is unchanged and nothing else happens.
            KesLicensingTracer.TraceInformation($"IsPpu mode changed: {IsPpu} -> {isPpu}");
            if (IsPpu != isPpu)
            {
                // The caller waits until IsPpu and the license info are updated on the UI thread.
                Executers.InUiSync(() =>
                {
                    IsPpu = isPpu;
                    // The state is read again from the provider, because the event carries only
                    // the new IsPpu flag.
                    RefreshCheckLicensesInfo(LicenseStateProvider.GetLicenseState());
                    OnIsPpuChanged();
                });
            }
        }

        private void SubsribeEvents(PersonalCloudStatusEventsSubscription personalCloudStatusEvents)
        {
            // The weak wrapper keeps the subscription from holding this view model alive, and the
            // lambda lets the wrapper remove itself from the event.
            personalCloudStatusEvents.OnPersonalCloudStateChangeEvent += WeakEventHandler.Wrap
                <PersonalCloudStatusEvents.OnPersonalCloudStateChangeHandler>
                (PersonalCloudStatusChanged, eh => personalCloudStatusEvents.OnPersonalCloudStateChangeEvent -= eh);
        }
    }
}
