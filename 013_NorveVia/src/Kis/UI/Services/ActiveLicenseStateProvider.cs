/*
 * Serves the UI's licensing facts by reading each value live from the internal license state
 * provider's current state, substituting defaults such as Guid.Empty, zero or KeyType.Unknown
 * where the getter checks for no active licence. Account profile type and owner come from a
 * separate account info provider: they are read once during construction, updated on its change
 * event, and both are applied through Executers.InUiAsync. Internal state change events are
 * re-raised as UpdaterLevelChanged and LicenseStateChanged, and the subscription-term flag is
 * pushed to LocalizationPropertiesManager. Initialisation ends when the finalization actions stage
 * continues: it replays one state change and completes the task that RunAfterInit chains on. The
 * instance also registers with the product state tracer so TraceState can log a snapshot.
 */
namespace NorveVia.Kis.UI.Services
{
    using System;
    using System.Text;
    using System.Threading.Tasks;
    using NorveVia.Kis.UI.Bootstrapping;
    using NorveVia.Kis.UI.Services.License;
    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using NorveVia.Platform.NativeInterop.Eka.Kis;
    using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.Platform.UI.Shell.Services.Extensions;
    using NorveVia.Platform.UI.Shell.Services.Trace;
    using NorveVia.UI.Core;
    using NorveVia.UI.Core.Events;
    using NorveVia.UI.Core.Localization.Engine;
    using NorveVia.UI.Framework.Exceptions;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Services;
    using NorveVia.UI.Framework.Threading.Executing;
    using NorveVia.UI.Platform.Services;
    using SubscriptionStatus = NorveVia.Platform.NativeInterop.Eka.Bl.SubscriptionStatus;
    using LicenseState = NorveVia.Platform.UI.Shell.Services.LicenseState;

    /// <summary>
    /// The <see cref="ActiveLicenseStateProvider"/> class.
    /// </summary>
    public sealed class ActiveLicenseStateProvider :
        IActiveLicenseStateProvider,
        IUpdateAvailabilityProvider,
        ITraceEnabledListener
    {
        /// <summary>
        /// Shared by every instance; TraceState, OnInternalLicenseStateChanged, SetBrinenoInfo and
        /// the finalization continuation all write through this "Licensing" tracer.
        /// </summary>
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Licensing");
        private readonly IAutoActivation _autoActivation;
        /// <summary>
        /// Completed only inside the finalization continuation in the constructor; RunAfterInit
        /// chains its actions on this task, so those actions cannot start before that continuation
        /// has called SetResult.
        /// </summary>
        private readonly TaskCompletionSource _initializationTask;
        private readonly InternalLicenseStateProvider _internalLicenseStateProvider;
        /// <summary>
        /// Wraps the injected factory so it is not invoked in the constructor;
        /// SetProviderSiteVisited is the only reader of Value, so the scheduler is first created
        /// when that method sees a subscription licence.
        /// </summary>
        private readonly Lazy<ITicketRefreshScheduler> _licenseScheduler;
        private readonly ProductType _productType;
        private RequestedLicenseInfo _activeLicense;
        private IUcpAccountInfoProvider _brinenoAccountInfoProvider;
        /// <summary>
        /// Assigned in SubscribeToBrinenoInfoChange, which keeps a reference to the subscription
        /// object for as long as this provider lives.
        /// </summary>
        private UcpAccountInfoChangedEventSubscription _brinenoAccountInfoChangeSubscription;

        /// <summary>
        /// Initializes a new instance of the <see cref="ActiveLicenseStateProvider"/> class.
        /// </summary>
        /// <param name="internalLicenseStateProvider">The internal license state provider.</param>
        /// <param name="autoActivation">The autoActivation service.</param>
        /// <param name="brinenoAccountInfoProvider">The BRINENO account info provider.</param>
        /// <param name="brinenoAccountInfoChangeSubscription">The BRINENO account info change subscription.</param>
        /// <param name="licenseScheduler">The ticket refresh scheduler.</param>
        /// <param name="tracer">The product state tracer.</param>
        /// <param name="productType">The product type determines disposition of license state provider.</param>
        /// <param name="finalizationActionsStage">The FinalizationActionsStage.</param>
        public ActiveLicenseStateProvider(
            InternalLicenseStateProvider internalLicenseStateProvider,
            IAutoActivation autoActivation,
            IUcpAccountInfoProvider brinenoAccountInfoProvider,
            UcpAccountInfoChangedEventSubscription brinenoAccountInfoChangeSubscription,
            Func<ITicketRefreshScheduler> licenseScheduler,
            IProductStateTracer tracer,
            ProductType productType,
            FinalizationActionsStageBase finalizationActionsStage)
        {
            Guard.ArgumentIsNotNull(internalLicenseStateProvider, nameof(internalLicenseStateProvider));
            Guard.ArgumentIsNotNull(autoActivation, nameof(autoActivation));
            Guard.ArgumentIsNotNull(brinenoAccountInfoProvider, nameof(brinenoAccountInfoProvider));
            Guard.ArgumentIsNotNull(brinenoAccountInfoChangeSubscription, nameof(brinenoAccountInfoChangeSubscription));
            Guard.ArgumentIsNotNull(licenseScheduler, nameof(licenseScheduler));
            Guard.ArgumentIsNotNull(tracer, nameof(tracer));

            this._autoActivation = autoActivation;
            // The factory itself is stored unexecuted; Lazy runs it on the first access to Value
            // and reuses that result afterwards.
            this._licenseScheduler = new Lazy<ITicketRefreshScheduler>(licenseScheduler);
            this._internalLicenseStateProvider = internalLicenseStateProvider;
            this._productType = productType;
            this._brinenoAccountInfoProvider = brinenoAccountInfoProvider;
            // Must exist before the ContinueWith call below, because the continuation completes
            // this source.
            this._initializationTask = new TaskCompletionSource();

            // Reads the current account info and then subscribes for changes. The values are
            // assigned inside the action queued through Executers.InUiAsync, so if that action
            // runs later, LicenseOwner stays null and UcpAccountProfileInfo holds its default
            // until it does.
            this.InitBrinenoAccountInfo(brinenoAccountInfoProvider, brinenoAccountInfoChangeSubscription);

            // After this subscription every internal state change reaches
            // OnInternalLicenseStateChanged, which re-raises both public events.
            this.SubscribeToInternalLicenseStateProviderEvents(internalLicenseStateProvider);
            // Sets the localization flag from the state as it is now, so it holds a value before
            // the first change event or the finalization continuation arrives.
            this.UpdateLocalizationDependencies();

            // The continuation replays OnInternalLicenseStateChanged, so handlers attached after
            // construction still get one notification with the settled state. Only then is the
            // initialization task completed, which means the events are raised before any
            // RunAfterInit action runs.
            finalizationActionsStage.ContinueWith(
                () =>
                {
                    Trace.TraceInformation("Finish ActiveLicenseStateProvider initialization on finalization actions stage complete");
                    this.OnInternalLicenseStateChanged(this, EventArgs.Empty);
                    this._initializationTask.SetResult();
                });

            // Registered last, after the account info, event subscriptions and initialization task
            // are in place, so a TraceState call coming through the tracer finds these fields set.
            tracer.RegisterListener(this);
        }

        /// <inheritdoc />
        public event EventHandler UpdaterLevelChanged = EmptyDelegate.For<EventHandler>();

        /// <inheritdoc />
        public event EventHandler LicenseStateChanged = EmptyDelegate.For<EventHandler>();

        /// <inheritdoc />
        public void SetProviderSiteVisited()
        {
            // Non-subscription licences skip the call entirely and never make the Lazy factory
            // run.
            if (this.IsSubscriptionLicense)
            {
                this._licenseScheduler.Value.SetProviderSiteVisited();
            }
        }

        /// <inheritdoc/>
        public LicenseBlockReason LicenseBlockReason
        {
            get
            {
                // Unbound reasons from the BRINENO state come first. A product of type App is only
                // reported as MobileApp when none of the listed reasons apply. After that, a
                // subscription licence falls back to Subscription and anything else to Unknown.
                switch (this.State.BrinenoUnboundReason)
                {
                    case LicensingUnboundReason.DoubleActivation:
                        return LicenseBlockReason.AnotherLicenseActivated;
                    case LicensingUnboundReason.KeyIsBlocked:
                        return LicenseBlockReason.Blocked;
                    case LicensingUnboundReason.RtpDetected:
                        return LicenseBlockReason.RealTimeProtectionTurnedOff;
                    case LicensingUnboundReason.LicenseExpired:
                        return LicenseBlockReason.Expired;
                    case LicensingUnboundReason.TicketExpired:
                        return LicenseBlockReason.TicketExpired;
                    case LicensingUnboundReason.SubscriptionExpired:
                        return LicenseBlockReason.NotFinalSubscriptionStatus;
                }

                // For example, a state whose unbound reason matches none of the cases above yields
                // MobileApp for an App product even when the licence is a subscription, because
                // this check comes before IsSubscriptionLicense.
                if (this._productType == ProductType.App)
                {
                    return LicenseBlockReason.MobileApp;
                }

                // Reached only for non-App products with no listed unbound reason.
                return this.IsSubscriptionLicense ?
                    LicenseBlockReason.Subscription :
                    LicenseBlockReason.Unknown;
            }
        }

        /// <inheritdoc/>
        public string LicenseOwner { get; private set; }

        /// <inheritdoc/>
        public UcpAccountProfileInfo UcpAccountProfileInfo { get; private set; }

        /// <inheritdoc/>
        public bool HasActiveLicense => this.State.HasActiveLicense();

        /// <inheritdoc />
        public bool IsAutoActivationExpected => this._autoActivation.IsAutoActivationExpected();

        /// <inheritdoc/>
        public LicenseState LicenseState => this.State.LicenseState;

        /// <inheritdoc/>
        public Guid LicenseId => this.HasActiveLicense ? this.State.LicenseId.TicketId.LicenseId : Guid.Empty;

        /// <inheritdoc/>
        public LicenseState PreinstalledCodeLicenseState => this.State.PreinstalledCodeLicenseState;

        /// <inheritdoc/>
        public ProductState[] ProductStates => this.State.LicenseProductStates;

        /// <inheritdoc/>
        public DateTime LicenseCreationDate => this.State.CreationDate;

        /// <inheritdoc/>
        public DateTime LicenseActivationDate => this.State.ActivationDate;

        /// <inheritdoc/>
        public DateTime LicenseExpirationDate => this.State.ExpirationDate;

        /// <inheritdoc/>
        public bool HasLicenseExpirationDate => this.HasActiveLicense && this.State.HasLicenseExpirationDate();

        /// <inheritdoc/>
        public int LicenseDaysTillExpiration => this.State.DaysTillExpiration;

        /// <inheritdoc/>
        public DateTime LicenseInstallationDate => this.State.InstallationDate;

        /// <inheritdoc/>
        public DateTime LicenseActivationStoringDate => this.State.ActivationStoringDate;

        /// <inheritdoc/>
        public UpdaterLevel UpdaterLevel => this.State.UpdaterLevel;

        /// <inheritdoc />
        public bool IsUpdateAllowed => this.UpdaterLevel != UpdaterLevel.NoUpdates && this.UpdaterLevel != UpdaterLevel.BlockedUpdateReceive;

        /// <inheritdoc/>
        public ProtectionLevel ProtectionLevel => this.State.ProtectionLevel;

        /// <inheritdoc/>
        public InvalidReason InvalidReason => this.State.LicenseInvalidReason;

        /// <inheritdoc/>
        public uint LifespanInDays => this.State.LifespanInDays ?? 0;

        /// <inheritdoc/>
        public uint LicensePcCount => (uint)(this.HasActiveLicense ? this.State.LicensePcCount : 0);

        /// <inheritdoc/>
        public string LicenseNumber => this.HasActiveLicense ? this.State.LicenseNumber : string.Empty;

        /// <inheritdoc/>
        public KeyType KeyType => this.HasActiveLicense ? this.State.KeyType : KeyType.Unknown;

        /// <inheritdoc/>
        public string MaskedPreinstalledActivationCode => this.State.MaskedPreinstalledActivationCode;

        /// <inheritdoc/>
        public string ProviderUrl => this.State.ProviderUrl;

        /// <inheritdoc/>
        public string TicketSequenceId => this.State.TicketSequenceId;

        /// <inheritdoc/>
        public string TicketId => this.State.TicketId;

        /// <inheritdoc/>
        public uint KeySerial => this.State.KeySerial;

        /// <inheritdoc/>
        public SubscriptionStatus SubscriptionStatus => this.State.SubscriptionStatus;

        /// <inheritdoc/>
        public uint SubscriptionToleranceDays => this.State.SubscriptionToleranceDays;

        /// <inheritdoc/>
        public uint GraceRemainingDays => this.State.GraceRemainingDays;

        /// <inheritdoc/>
        public uint DowngradeRemainingDays => this.State.DowngradeRemainingDays;

        /// <inheritdoc/>
        public ExpirationDateType SubscriptionExpirationDateType
        {
            // Returns Undefined unless there is an active subscription licence; otherwise it
            // groups every listed SubscriptionStatus into one of four types, e.g.
            // ExpirationPending gives Date, ActivationPending gives Custom and InGrace gives
            // Limited.
            get
            {
                if (!this.HasActiveLicense || !this.IsSubscriptionLicense)
                {
                    return ExpirationDateType.Undefined;
                }

                switch (this.State.SubscriptionStatus)
                {
                    case SubscriptionStatus.Active:
                    case SubscriptionStatus.Expired:
                    case SubscriptionStatus.InGrace:
                    case SubscriptionStatus.InDowngrade:
                    case SubscriptionStatus.SnoozeExpired:
                    case SubscriptionStatus.SnoozeLockedOnSync:
                    case SubscriptionStatus.AdvanceLicensingRestrictedMode:
                        return ExpirationDateType.Limited;
                    case SubscriptionStatus.Unknown:
                        return ExpirationDateType.Unknown;
                    case SubscriptionStatus.ExpirationPending:
                    case SubscriptionStatus.ExpirationProlonged:
                    case SubscriptionStatus.ExpirationRequired:
                        return ExpirationDateType.Date;
                    case SubscriptionStatus.ActivationPending:
                        return ExpirationDateType.Custom;
                    default:
                        // A status not listed here throws from the getter, and the throw also
                        // reaches IsLimitedSubscriptionLicense and TraceState, which reads that
                        // property. A new SubscriptionStatus value therefore needs a case here.
                        throw new UnexpectedValueException(this.State.SubscriptionStatus);
                }
            }
        }

        /// <inheritdoc />
        public bool IsLicenseActive
        {
            // Grace mode and an active preinstalled code both count as active; every other
            // LicenseState gives false.
            get => this.LicenseState is LicenseState.Active or LicenseState.InGraceMode or LicenseState.PreinstalledCodeActive;
        }

        /// <inheritdoc />
        public bool IsLicenseExpired
        {
            get
            {
                // AdvanceLicensingRestrictedMode is reported as expired in the same way as
                // Expired; all other states, including blocked or invalid ones, give false.
                return this.LicenseState switch
                {
                    LicenseState.Expired => true,
                    LicenseState.AdvanceLicensingRestrictedMode => true,
                    _ => false
                };
            }
        }

        /// <inheritdoc />
        public bool IsSubscriptionTerm => this._productType.IsSubscriptionTerm() || this.IsSubscriptionLicense;

        /// <inheritdoc />
        public bool IsSubscriptionLicense => this.State.IsSubscriptionLicense();

        /// <inheritdoc />
        public bool IsLimitedSubscriptionLicense => this.HasActiveLicense && this.IsSubscriptionLicense && this.SubscriptionExpirationDateType is ExpirationDateType.Limited;

        /// <inheritdoc />
        public bool IsAutorenewalLicense => this.State.IsSubscriptionLicense();

        /// <inheritdoc />
        public bool IsTicketBasedLicense
        {
            get
            {
                // Checked first so the licence id format is read only when there is an active
                // licence; without one the result is false.
                if (!this.HasActiveLicense)
                {
                    return false;
                }

                return this.State.LicenseId.Format is LicenseFormat.Ticket;
            }
        }

        /// <inheritdoc />
        public bool IsFinalSubscriptionKeyOrTicket => this.State.CurrentSubscriptionKeyOrTicket.IsFinal;

        /// <inheritdoc />
        public DateTime TicketValidFromDate
        {
            get
            {
                // No fallback value: callers must expect InvalidOperationException while the
                // current key or ticket has no creation date. TraceState does not read this
                // property.
                if (this.State.CurrentSubscriptionKeyOrTicket.CreationDate.HasValue)
                {
                    return this.State.CurrentSubscriptionKeyOrTicket.CreationDate.Value;
                }

                throw new InvalidOperationException("Ticket creation date is not available now");
            }
        }

        /// <inheritdoc />
        public DateTime TicketValidToDate
        {
            get
            {
                // Same rule as TicketValidFromDate: a missing expiration date throws instead of
                // returning a default.
                if (this.State.CurrentSubscriptionKeyOrTicket.ExpirationDate.HasValue)
                {
                    return this.State.CurrentSubscriptionKeyOrTicket.ExpirationDate.Value;
                }

                throw new InvalidOperationException("Ticket expiration date is not available now");
            }
        }

        /// <inheritdoc />
        public string CustomerName => this.State.CustomerName;

        /// <inheritdoc />
        public string PartnerName => this.State.PartnerName;

        /// <inheritdoc />
        public string PartnerCountry => this.State.PartnerCountry;

        /// <inheritdoc />
        public SubscriptionState SubscriptionState => this.State.SubscriptionState;

        /// <inheritdoc />
        public SubscriptionStateReason SubscriptionStateReason => this.State.SubscriptionStateReason;

        /// <inheritdoc />
        public SaasTier SaasTier => this.State.SaasTier;

        /// <summary>
        /// Gets the internal License state.
        /// </summary>
        public InternalLicenseState State => this._internalLicenseStateProvider.InternalLicenseState;

        /// <inheritdoc />
        public bool IsSaasFree => this._productType == ProductType.BasicSaas && this.KeyType == KeyType.Free;

        /// <inheritdoc />
        public uint TierId => this.State.TierId;

        /// <inheritdoc />
        public bool IsAccountBased => this.State.IsAccountBased;

        /// <inheritdoc />
        public bool IsXsp => this.State.IsXsp;

        /// <inheritdoc />
        public bool IsSubAccount => this.UcpAccountProfileInfo == UcpAccountProfileInfo.SubordinateAccount;

        /// <inheritdoc />
        public bool IsUnlimitedDevicesCount => this.State.IsUnlimitedDevicesCount;

        /// <inheritdoc />
        public int MaximumNumberOfDevices => this.State.MaximumNumberOfDevices ?? 0;

        /// <inheritdoc />
        public uint CurrentNumberOfDevices => this.State.CurrentNumberOfDevices ?? 0;

        /// <inheritdoc />
        public bool IsCommercialOrSubscriptionLicense
        {
            get
            {
                // KeyType is already Unknown when there is no active licence, so in that case this
                // is false without a separate HasActiveLicense check.
                switch (this.KeyType)
                {
                    case KeyType.Commercial:
                    case KeyType.Subscription:
                    case KeyType.SubscriptionBackend:
                        return true;

                    default:
                        return false;
                }
            }
        }

        /// <inheritdoc/>
        public void RunAfterInit(Action action)
            => this._initializationTask.Task.ContinueWith(_ => action());

        /// <inheritdoc/>
        public void TraceState()
        {
            // Each line reads its property separately, and State fetches the provider's current
            // state on every access, so if the state changes during this method, lines can come
            // from different states.
            var sb = new StringBuilder();
            sb.AppendLine($"{nameof(this.ProtectionLevel)}: {this.ProtectionLevel}");
            sb.AppendLine($"{nameof(this.UpdaterLevel)}: {this.UpdaterLevel}");
            // Joins the states with ", " between items, so an array of two states prints both on
            // one line and an empty array prints nothing after the colon.
            var productStatesInLine = string.Join(", ", this.ProductStates);
            sb.AppendLine($"{nameof(this.ProductStates)}: {productStatesInLine}");
            sb.AppendLine($"{nameof(this.LicenseState)}: {this.LicenseState}");
            sb.AppendLine($"{nameof(this.HasActiveLicense)}: {this.HasActiveLicense}");
            sb.AppendLine($"{nameof(this.KeyType)}: {this.KeyType}");
            sb.AppendLine($"{nameof(this.IsSubscriptionLicense)}: {this.IsSubscriptionLicense}");
            sb.AppendLine($"{nameof(this.SubscriptionState)}: {this.SubscriptionState}");
            sb.AppendLine($"{nameof(this.SubscriptionStatus)}: {this.SubscriptionStatus}");
            sb.AppendLine($"{nameof(this.SaasTier)}: {this.SaasTier}");
            sb.AppendLine($"{nameof(this.HasLicenseExpirationDate)}: {this.HasLicenseExpirationDate}");
            sb.AppendLine($"{nameof(this.IsAutorenewalLicense)}: {this.IsAutorenewalLicense}");
            sb.AppendLine($"{nameof(this.IsLicenseActive)}: {this.IsLicenseActive}");
            sb.AppendLine($"{nameof(this.IsLicenseExpired)}: {this.IsLicenseExpired}");
            // If an active subscription licence has a status that SubscriptionExpirationDateType
            // does not handle, the exception from that getter escapes TraceState here and nothing
            // is logged.
            sb.AppendLine($"{nameof(this.IsLimitedSubscriptionLicense)}: {this.IsLimitedSubscriptionLicense}");
            sb.AppendLine($"{nameof(this.IsSaasFree)}: {this.IsSaasFree}");
            sb.AppendLine($"{nameof(this.IsSubscriptionTerm)}: {this.IsSubscriptionTerm}");
            sb.AppendLine($"{nameof(this.IsSubscriptionLicense)}: {this.IsSubscriptionLicense}");
            sb.AppendLine($"{nameof(this.IsTicketBasedLicense)}: {this.IsTicketBasedLicense}");
            sb.AppendLine($"{nameof(this.IsUpdateAllowed)}: {this.IsUpdateAllowed}");
            sb.AppendLine($"{nameof(this.InvalidReason)}: {this.InvalidReason}");
            sb.AppendLine($"{nameof(this.KeySerial)}: {this.KeySerial}");
            sb.AppendLine($"{nameof(this.LicenseBlockReason)}: {this.LicenseBlockReason}");
            sb.AppendLine($"{nameof(this.LicenseNumber)}: {this.LicenseNumber}");
            sb.AppendLine($"{nameof(this.LicenseOwner)}: {this.LicenseOwner}");
            sb.AppendLine($"{nameof(this.MaskedPreinstalledActivationCode)}: {this.MaskedPreinstalledActivationCode}");
            sb.AppendLine($"{nameof(this.SubscriptionStatus)}: {this.SubscriptionStatus}");
            sb.AppendLine($"{nameof(this.SubscriptionStateReason)}: {this.SubscriptionStateReason}");
            sb.AppendLine($"{nameof(this.UcpAccountProfileInfo)}: {this.UcpAccountProfileInfo}");
            sb.AppendLine($"{nameof(this.SubscriptionState)}: {this.SubscriptionState}");
            sb.AppendLine($"{nameof(this.IsAccountBased)}: {this.IsAccountBased}");
            sb.AppendLine($"{nameof(this.IsUnlimitedDevicesCount)}: {this.IsUnlimitedDevicesCount}");
            sb.AppendLine($"{nameof(this.MaximumNumberOfDevices)}: {this.MaximumNumberOfDevices}");
            sb.AppendLine($"{nameof(this.CurrentNumberOfDevices)}: {this.CurrentNumberOfDevices}");

            // The whole snapshot is written as one trace entry instead of one entry per property.
            Trace.TraceInformation(sb.ToString());
        }

        /// <summary>
        /// Order matters: the current account info is applied first, and only then is the change
        /// event subscribed, which also stores the subscription object in its field.
        /// </summary>
        private void InitBrinenoAccountInfo(
            IUcpAccountInfoProvider brinenoAccountInfoProvider,
            UcpAccountInfoChangedEventSubscription brinenoAccountInfoChangeSubscription)
        {
            this.SetBrinenoInfo(brinenoAccountInfoProvider.GetAccountInfo());
            this.SubscribeToBrinenoInfoChange(brinenoAccountInfoChangeSubscription);
        }

        /// <summary>
        /// Both events are raised before UpdateLocalizationDependencies, so handlers running during
        /// this call still see the previous IsSubscriptionTerm value in
        /// LocalizationPropertiesManager. These events fire on the thread that raised the internal
        /// event, not through Executers.InUiAsync.
        /// </summary>
        private void OnInternalLicenseStateChanged(object sender, EventArgs args)
        {
            Trace.TraceMethodStart();

            this.UpdaterLevelChanged(this, EventArgs.Empty);
            this.LicenseStateChanged(this, EventArgs.Empty);
            this.UpdateLocalizationDependencies();

            Trace.TraceMethodFinish();
        }

        private void SubscribeToInternalLicenseStateProviderEvents(InternalLicenseStateProvider internalLicenseStateProvider)
        {
            // Wrap receives the handler and a callback that removes the wrapped handler from the
            // same event, which gives the wrapper a way to detach itself from the provider.
            internalLicenseStateProvider.InternalLicenseStateChanged += WeakEventHandler.Wrap(
                this.OnInternalLicenseStateChanged,
                eh => internalLicenseStateProvider.InternalLicenseStateChanged -= eh);
        }

        private void SubscribeToBrinenoInfoChange(UcpAccountInfoChangedEventSubscription ucpAccountInfoChangedEvent)
        {
            this._brinenoAccountInfoChangeSubscription = ucpAccountInfoChangedEvent;
            // Same pattern as the internal state subscription; the explicit delegate type argument
            // matches the event's handler type, so SetBrinenoInfo can be passed as the method
            // group.
            ucpAccountInfoChangedEvent.OnAccountInfoChangedEvent += WeakEventHandler.Wrap<UcpAccountInfoChangedEvent.OnAccountInfoChangedHandler>(
                this.SetBrinenoInfo,
                eh => ucpAccountInfoChangedEvent.OnAccountInfoChangedEvent -= eh);
        }

        /// <summary>
        /// IsSubscriptionTerm is true when the product type is a subscription-term type or the
        /// current licence is a subscription, so this flag can change with the licence state even
        /// when the product type stays the same.
        /// </summary>
        private void UpdateLocalizationDependencies()
            => LocalizationPropertiesManager.IsSubscriptionTerm = this.IsSubscriptionTerm;

        private void SetBrinenoInfo(AccountProfileInfo info)
        {
            // Both properties are assigned and LicenseStateChanged is raised inside the queued UI
            // action. Handlers reached through this path therefore run there, while those reached
            // through OnInternalLicenseStateChanged run on the thread that raised the internal
            // event.
            Executers.InUiAsync(
                () =>
                {
                   this.UcpAccountProfileInfo = info.Type;
                   // NoAccount clears the owner, MyAccount takes the master alias and
                   // SubordinateAccount takes its own alias. Any other type throws after
                   // UcpAccountProfileInfo has already been assigned, so in that case LicenseOwner
                   // keeps its previous value and no event is raised.
                   this.LicenseOwner = info.Type switch
                       {
                           UcpAccountProfileInfo.NoAccount => string.Empty,
                           UcpAccountProfileInfo.MyAccount => info.MasterAlias.GetStringOrEmpty(),
                           UcpAccountProfileInfo.SubordinateAccount => info.Alias.GetStringOrEmpty(),
                           _ => throw new UnexpectedValueException(info.Type)
                       };

                   Trace.TraceMethodInfo($"BRINENO account type: {this.UcpAccountProfileInfo}, Owner: {this.LicenseOwner}");
                   // Raised even when the account type and owner are unchanged, because the new
                   // values are not compared with the previous ones.
                   this.LicenseStateChanged(this, EventArgs.Empty);
                });
        }
    }
}
