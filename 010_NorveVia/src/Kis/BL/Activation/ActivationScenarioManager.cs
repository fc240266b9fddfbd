/*
 * Starts, restores, replaces and cancels hybrid licensing activation scenarios, with at most one
 * running controller kept in _currentScenario. The public entry points, and the handlers for
 * license, account-based, transform, startup and UCP events, all lead into the private
 * StartScenario. That method builds a HybridLicensingExecutionContext and maps the requested type
 * to a licensing scenario with CorrectScenario. It then sets the Blocking, Mandatory and
 * NeedsHelloMessage flags, creates a controller and runs the provider's initial step once the UCP
 * disconnect wait is over. The controller's OnCancel and OnComplete callbacks apply per-type side
 * effects and then release the current scenario. _currentScenario, _reactivationTicket and the
 * cancel flags are shared state that is mostly changed under _syncRoot.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using NorveVia.Kis.BL.Activation.Steps;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Common.Hybrid;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka.Bl.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Bl.Kfa.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Common;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Enums;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Tasks;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using System.Globalization;
using ActivationContext = NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.ActivationContext;
using CheckInfo = NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo;
using ProductCheckInfo = NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.CheckInfo;
using NorveVia.Platform.NativeInterop.Eka.CoreXmpp;
using NorveVia.Platform.UI.Shell.Services.ViewNavigation;

namespace NorveVia.Kis.BL.Activation
{
  /// <summary>
  /// Менеджер, отвечающий за старт и за прерывание сценариев активации
  /// Подписывается на различные события, например на изменение лицензии (LicenseChangedEventsSubscription) и завершение startupScenario (StartupScenarioManagerEventsSubscription) 
  /// и в зависимости от сообщения и состояния приложения запускает тот или иной сценарий
  /// </summary>
  public sealed partial class ActivationScenarioManager : EkaLikeObject, IHybridActivationScenario, IDisposable
  {
    /// <summary>
    /// Событие, сообщающее о создании объекта запущенного сценария, чтобы сообщить подписанному компоненту
    /// </summary>
    public event Action<IExecutionController> OnScenarioCreated = delegate { };
    private ComponentTracer Trace { get; } = ComponentTracer.Get("Activation");
    /// <summary>
    /// Written into context.ActivationError by OnUcpScenarioRevoked and compared in the
    /// ReceiveCodeFromUcp branch of OnCancel, so a revoked UCP scenario is reported as Canceled
    /// instead of Failed.
    /// </summary>
    private const int ScenarioCanceledError = unchecked((int)0x80000051);
    /// <summary>
    /// Handlers are attached to the subscriptions in the constructor; Dispose detaches the license,
    /// account-based and transform handlers.
    /// </summary>
    private readonly LicenseChangedEventsSubscription _licenseEventSubscription;
    private readonly LicenseAccountBasedChangeEventSubscription _licenseAccountBasedChangedSubscription;
    private readonly OptionalService<KfaLicenseTransformEventsSubscription> _kfaLicenseTransformEventSubscription;
    private readonly StartupScenarioManagerEventsSubscription _startupScenarioManagerEventsSubscription;
    private readonly UcpHybridActivationScenarioRevokedEventsSubscription _ucpScenarioRevoked;
    /// <summary>
    /// Creates the per-scenario startup state holder and answers whether the startup scenario has
    /// completed.
    /// </summary>
    private readonly IStartupScenarioStateManager _startupScenarioStateManager;
    private readonly HybridLicensingServices _hybridLicensingServices;
    /// <summary>
    /// Invoked once per started scenario inside StartInitialStep to get the workflow graph for the
    /// corrected licensing scenario.
    /// </summary>
    private readonly Func<ActivationScenarioProvider> _activationScenarioProviderFactory;
    /// <summary>
    /// Lazy, so the restrictor is resolved only on the first call to StartScenario, where it can
    /// veto the start.
    /// </summary>
    private readonly Lazy<NavigationRestrictor> _navigationRestrictor;
    private readonly ProductType _productType;

    /// <summary>
    /// Guards _currentScenario, _reactivationTicket and _previousScenarioWasCanceled. Monitor locks
    /// are re-entrant, so nested locking from callbacks on the same thread does not deadlock.
    /// </summary>
    private readonly object _syncRoot = new();
    /// <summary>
    /// The running controller, or null when none is running. A finishing controller clears it only
    /// if the field still holds that same controller, so a replaced scenario cannot clear its
    /// successor.
    /// </summary>
    private ExecutionController _currentScenario;
    /// <summary>
    /// Set by OnAccountBasedChangeEvent and handed out once by TakeReactivationTicket, which resets
    /// it to null.
    /// </summary>
    private CheckInfo _reactivationTicket;
    /// <summary>
    /// Copied into every new context as PreviousScenarioWasCanceled. Set on each finish: true from
    /// OnCancel, false from OnComplete.
    /// </summary>
    private bool _previousScenarioWasCanceled;
    /// <summary>
    /// Set by OnCancel of a ShareLink startup and read by ConvertToLicensingScenarioType, which
    /// then picks sign-in instead of the share link. CorrectScenario runs before the reset in
    /// StartScenario, so the flag affects exactly the next start that reaches that branch.
    /// </summary>
    private bool _previousShareLinkWasCanceled;

    /// <summary>
    /// Maps every member of a compatible group to the whole group array. It is filled once by the
    /// static constructor and only read afterwards.
    /// </summary>
    private static readonly Dictionary<ActivationScenarioType, ICollection<ActivationScenarioType>> _compatibleScenarios = new();

    

    public ActivationScenarioManager(
      LicenseChangedEventsSubscription licenseEventSubscription,
      LicenseAccountBasedChangeEventSubscription licenseAccountBasedChangedSubscription,
      OptionalService<KfaLicenseTransformEventsSubscription> kfaLicenseTransformEventSubscription,
      StartupScenarioManagerEventsSubscription startupScenarioManagerEventsSubscription,
      UcpHybridActivationScenarioRevokedEventsSubscription ucpScenarioRevoked,
      IStartupScenarioStateManager startupScenarioStateManager,
      ProductType productType,
      HybridLicensingServices hybridLicensingServices,
      Func<ActivationScenarioProvider> activationScenarioProviderFactory,
      Lazy<NavigationRestrictor> navigationRestrictor)
    {
      Guard.ArgumentIsNotNull(licenseEventSubscription, nameof(licenseEventSubscription));
      Guard.ArgumentIsNotNull(licenseAccountBasedChangedSubscription, nameof(licenseAccountBasedChangedSubscription));
      Guard.ArgumentIsNotNull(startupScenarioStateManager, nameof(startupScenarioStateManager));
      Guard.ArgumentIsNotNull(startupScenarioManagerEventsSubscription, nameof(startupScenarioManagerEventsSubscription));
      Guard.ArgumentIsNotNull(ucpScenarioRevoked, nameof(ucpScenarioRevoked));
      Guard.ArgumentIsNotNull(hybridLicensingServices, nameof(hybridLicensingServices));
      Guard.ArgumentIsNotNull(activationScenarioProviderFactory, nameof(activationScenarioProviderFactory));
      Guard.ArgumentIsNotNull(navigationRestrictor, nameof(navigationRestrictor));
      _productType = productType;
      _startupScenarioStateManager = startupScenarioStateManager;
      (_licenseEventSubscription = licenseEventSubscription).OnProductLicenseChangedEvent += OnLicenseChanged;
      (_licenseAccountBasedChangedSubscription = licenseAccountBasedChangedSubscription).OnAccountBasedChangeEvent += OnAccountBasedChangeEvent;
      _hybridLicensingServices = hybridLicensingServices;
      _kfaLicenseTransformEventSubscription = kfaLicenseTransformEventSubscription;
      // The transform subscription is optional; the handler is attached only when the service
      // exists, and Dispose makes the same check before detaching.
      if (_kfaLicenseTransformEventSubscription.IsAvailable)
      {
        _kfaLicenseTransformEventSubscription.ServiceInstance.OnTransformNeededEvent += OnTransformNeededEvent;
      }
      (_startupScenarioManagerEventsSubscription = startupScenarioManagerEventsSubscription).OnStartupScenarioFinishedEvent += StartScenarioOnShellActivationFailure;
      (_ucpScenarioRevoked = ucpScenarioRevoked).OnUcpHybridActivationScenarioRevokedEvent += OnUcpScenarioRevoked;
      _activationScenarioProviderFactory = activationScenarioProviderFactory;
      _navigationRestrictor = navigationRestrictor;
    }
    
    /// <summary>
    /// Lets autotests wait for activation. It returns true at once when no startup activation is
    /// needed or the needed one is not InitializeActivationContext; otherwise it returns false
    /// until a scenario is running and its context reports IsReadyForAutotestActions.
    /// </summary>
    public bool PrepareForTesting()
    {
      if (!IsStartupScenarioRequired(out var scenarioId))
      {
        Trace.TraceWarning($"Activation scenario not required");
        return true;
      }

      if (scenarioId != ActivationScenarioType.InitializeActivationContext)
      {
        Trace.TraceWarning($"Startup scenario not required");
        return true;
      }

      lock (_syncRoot)
      {
        if (_currentScenario == null)
        {
          Trace.TraceWarning("Startup scenario not started yet");
          return false;
        }

        // The running controller may carry a different context type, for example a migration
        // context; in that case the scenario counts as not ready.
        if (!_currentScenario.TryGetExecutionContext(out HybridLicensingExecutionContext context))
        {
          Trace.TraceWarning("Startup scenario activation context not ready");
          return false;
        }

        if (!context.IsReadyForAutotestActions)
        {
          Trace.TraceWarning("Startup scenario not ready for autotest actions");
          return false;
        }

        return true;
      }
    }
    
    /// <summary>
    /// Adds the pending reactivation ticket to the context. The lambda runs only after the
    /// navigation check and the restore attempt, so a skipped or restored start leaves the ticket
    /// in place for a later start.
    /// </summary>
    public ResultCode StartScenario(ActivationScenarioType type,
      ActivationScenarioFlags flags,
      IHybridActivationStateChangedCallback callback,
      out ICancellable cancellable)=>
      StartScenario(type, flags, callback, out cancellable, context =>
      {
        context.ReactivationTicket = TakeReactivationTicket();
      });
    
    /// <summary>
    /// When the license must be deleted, disconnecting runs the DisconnectMyK scenario, with
    /// onUcpDisconnecting stored in the context. Otherwise it disconnects directly and calls
    /// onUcpDisconnecting only if StartUcpDisconnect returns true; it then returns sFalse with a
    /// null cancellable.
    /// </summary>
    public ResultCode StartScenarioUcpDisconnect(Action onUcpDisconnecting,
      IHybridActivationStateChangedCallback callback, out ICancellable cancellable)
    {
      Guard.ArgumentIsNotNull(callback, nameof(callback));
      
      if (ShouldDeleteLicenseOnDisconnect()) return StartScenario(ActivationScenarioType.DisconnectMyK, 0, callback, out cancellable, context =>
      {
        context.OnUcpDisconnecting = Option.Some(onUcpDisconnecting);
      });

      Trace.TraceInformation("Startup scenario not required: can disconnect without delete license");
      if (_hybridLicensingServices.StartUcpDisconnect(new HybridLicensingExecutionContext(), delegate { }, () => { }))
      {
        onUcpDisconnecting();
      }
      cancellable = null;
      return ResultCode.sFalse;
    }

    /// <summary>
    /// The caller's tier id is written by initializeContext after CorrectScenario, so it is the
    /// value the scenario sees.
    /// </summary>
    public ResultCode StartScenarioWithPersonalTrial(uint trialTierId, IHybridActivationStateChangedCallback callback,
      out ICancellable cancellable)
    => StartScenario(ActivationScenarioType.TrialForPersonalDataNotice, 0, 
        Guard.EnsureArgumentIsNotNull(callback, nameof(callback)), out cancellable, 
        context =>  context.TrialTierId = trialTierId);
    
    /// <summary>
    /// ActivateFromThankPage cannot be restored (CanBeRestored) but does save state from a replaced
    /// scenario (NeedsSaveState).
    /// </summary>
    public ResultCode StartScenarioFromThankPage(string activationCode, string userEmail, IHybridActivationStateChangedCallback callback, out ICancellable cancellable)
    => StartScenario(ActivationScenarioType.ActivateFromThankPage, 0, callback, out cancellable, context =>
    {
      context.ThankPageInfo = Option.Some(new HybridLicensingExecutionContext.ThankPageContext(activationCode, userEmail));
    });

    /// <summary>
    /// ShareLink, like the thank page, always replaces a running scenario and carries over its
    /// stored chat state.
    /// </summary>
    public ResultCode StartScenarioShareLink(string shareLicenseToken, IHybridActivationStateChangedCallback callback, out ICancellable cancellable)
    => StartScenario(ActivationScenarioType.ShareLink, 0, callback, out cancellable, context => context.ShareLinkToken = shareLicenseToken);

    /// <summary>
    /// Only removes event handlers; any running controller is left as it is.
    /// </summary>
    public void Dispose()
    {
      _licenseEventSubscription.OnProductLicenseChangedEvent -= OnLicenseChanged;
      _licenseAccountBasedChangedSubscription.OnAccountBasedChangeEvent -= OnAccountBasedChangeEvent;
      if (_kfaLicenseTransformEventSubscription.IsAvailable)
      {
        _kfaLicenseTransformEventSubscription.ServiceInstance.OnTransformNeededEvent -= OnTransformNeededEvent;
      }
    }
    
    /// <summary>
    /// Common start path. It either reuses a compatible running scenario or replaces it, then
    /// builds and flags a new context and starts the controller. Everything up to and including
    /// scheduling the first step happens under _syncRoot.
    /// </summary>
    private ResultCode StartScenario(ActivationScenarioType type,
      ActivationScenarioFlags flags,
      IHybridActivationStateChangedCallback callback,
      out ICancellable cancellable,
      Action<HybridLicensingExecutionContext> initializeContext)
    {
      Guard.ArgumentIsNotNull(callback, nameof(callback));
      Guard.ArgumentIsNotNull(initializeContext, nameof(initializeContext));
      // A navigation block aborts before any state changes: no ticket is taken, the current
      // scenario is kept, and the caller gets sFalse with a null cancellable.
      if (_navigationRestrictor.Value.IsNavigationRestricted())
      {
        Trace.TraceInformation($"Skip starting {type} scenario due to navigation block");
        cancellable = null;
        return ResultCode.sFalse;
      }

      lock (_syncRoot)
      {
        // Non-null only when a running scenario is replaced by a type that needs saved state and
        // the old context is a hybrid licensing context.
        PreviousContextStoreStep previousContextStep = null;
        if (_currentScenario != null)
        {
          // If the running scenario matches or is compatible with the requested type and can
          // restore, it gets the new callback and a fresh token, and no new scenario starts.
          if (TryRestoreCurrentScenario(type, callback, out var currentContext))
          {
            cancellable = new ScenarioCancellationToken(_currentScenario);
            return ResultCode.sOk;
          }

          // SaveState also adds SwitchActivationWithStateStore to the old context's
          // CancellationReason before the old scenario is dropped.
          if (NeedsSaveState(type))
          {
            var storage = SaveState();
            if (storage != null)
            {
              previousContextStep = new PreviousContextStoreStep(storage);
            }
          }

          // currentContext is null when restore failed because the type cannot be restored or
          // nothing compatible is running; hence the null-conditional access.
          Trace.TraceInformation($"Replacing current scenario {currentContext?.ActivationContext?.Scenario} with {type}");
          // The old controller is only detached from the field here, not cancelled; its own finish
          // callback leaves the new controller alone because of the identity check in
          // OnScenarioFinished.
          _currentScenario = null;
        }

        // The context starts with StartupScenarioType ActivationCode; CorrectScenario may
        // overwrite both this and ActivationContext.Scenario.
        var context = new HybridLicensingExecutionContext
        {
          Callback = callback,
          ActivationContext = new ActivationContext
          {
            Scenario = type,
            StartupScenarioType = Platform.NativeInterop.Eka.Bl.HybridLicensing.StartupScenarioType.ActivationCode,
            ActivationScenarioFlags = flags
          },
          PreviousScenarioWasCanceled = _previousScenarioWasCanceled
        };
        // Must run before the flag setters: migration can replace ActivationContext.Scenario,
        // which the blocking switch reads, and the hello-message flag depends on the corrected
        // StartupScenarioType and licensing scenario.
        var scenario = CorrectScenario(context);

        SetActivationScenarioBlockingFlag(context.ActivationContext);
        SetActivationScenarioMandatoryFlag(context.ActivationContext);
        SetActivationScenarioNeedsHelloMessageFlag(context.ActivationContext, scenario);

        // Runs after the flags and the correction, so values supplied by the caller (tier id,
        // ticket, tokens) override anything CorrectScenario set.
        initializeContext(context);

        // A failing result throws while the lock is held and no controller has been created. A
        // successful result may still give a null holder, which is why every later use is
        // null-conditional.
        var resultCode = _startupScenarioStateManager.CreateScenarioHolder(type, out var startupStateHolder);
        if (resultCode != ResultCode.sOk)
        {
          _startupScenarioStateManager.IsScenarioActive(out var isActive);
          var error = $"Failed to create IStartupScenarioStateHolder: error={resultCode} ({(int)resultCode:X}), isStartupScenarioActive={isActive}";
          Trace.TraceError(error);
          throw new InvalidOperationException(error);
        }

        Trace.TraceInformation($"Start activation scenario {type} ({scenario}) {(startupStateHolder != null ? "with" : "without")} IStartupScenarioStateHolder, flags: {context.ActivationContext.ActivationScenarioFlags}");

        var controller = _hybridLicensingServices.CreateController(context);
        // Reset only after CorrectScenario has read it for this start.
        _previousShareLinkWasCanceled = false;
        // The first matching branch wins. Some branches test the requested type, others the
        // possibly migration-corrected ActivationContext.Scenario. A license installed during the
        // scenario only completes the startup holder; a cancelled mandatory scenario revokes the
        // license unless it is the downgrade to free; a cancelled ShareLink startup remembers the
        // cancel so the next startup offers sign-in.
        controller.OnCancel += () =>
        {
          if (context.IsActivationAcquired)
          {
            Trace.TraceInformation($"Activation scenario {type} ({scenario}) cancelled but license was installed, reason={context.CancellationReason}");
            startupStateHolder?.MarkScenarioAsCompleted();
          }
          else if (context.ActivationContext.Scenario == ActivationScenarioType.SendTransformCommand)
          {
            startupStateHolder?.MarkScenarioAsCompleted();
            ClearFreeTransformNeeded();
          }
          else if (context.ActivationContext.Scenario == ActivationScenarioType.InitializeActivationContext
                   && context.ActivationContext.StartupScenarioType == Platform.NativeInterop.Eka.Bl.HybridLicensing.StartupScenarioType.ShareLink)
          {
            if (_hybridLicensingServices.LicenseInfoProvider.GetLicenseInfo().HasLicense())
            {
              _previousShareLinkWasCanceled = true;
            } 
            else if (_hybridLicensingServices.LicensingFacade.GetPreviousLicenseInfo(out var _) is ResultCode.sOk or ResultCode.sFalse)
            {
              _previousShareLinkWasCanceled = true;
            }
          }
          else if (context.ActivationContext.ActivationScenarioFlags.HasFlags(ActivationScenarioFlags.Mandatory) && context.CancellationReason != CancellationReason.LicenseInstalled)
          {
            var isDowngradeToFree = type == ActivationScenarioType.DowngradeFromMyKisp3ToFree;
            Trace.TraceInformation($"Mandatory activation scenario {type} ({scenario}) cancelled, reason={context.CancellationReason}, isDowngradeToFree={isDowngradeToFree}");
            if (!isDowngradeToFree)
            {
              RevokeLicense();
            }
          }
          else if (type == ActivationScenarioType.ReceiveCodeFromUcp)
          {
            Trace.TraceDebug($"OnUcpHybridActivationStateChanged, scenarioId:{context.ScenarioId}, error:{context.ActivationError}");
            // Reports the outcome to UCP: ActivationError 0 gives Completed, ScenarioCanceledError
            // gives Canceled, and any other value gives Failed together with that error code.
            if (context.ActivationError == 0)
              _hybridLicensingServices.UcpHybridActivation.OnUcpHybridActivationStateChanged(context.ScenarioId,
              LicenseProcessingState.Completed);
            else if (context.ActivationError == ScenarioCanceledError)
              _hybridLicensingServices.UcpHybridActivation.OnUcpHybridActivationStateChanged(context.ScenarioId,
              LicenseProcessingState.Canceled);
            else
              _hybridLicensingServices.UcpHybridActivation.OnUcpHybridActivationStateChanged(context.ScenarioId,
                LicenseProcessingState.Failed, context.ActivationError);
          }
          else if (type == ActivationScenarioType.ActivateReservedPortalLicense)
          {
            Trace.TraceDebug($"Cancel migration in ActivateReservedPortalLicense, SetManualActivationRequired");
            _hybridLicensingServices.ReservedPortalLicenseActivation.SetManualActivationRequired();
          }
          else
          {
            Trace.TraceInformation($"Activation scenario {type} ({scenario}) cancelled, reason={context.CancellationReason}");
          }
          // The callback learns of the cancel before the scenario is released and before any
          // follow-up disconnect starts.
          context.Callback.OnActivationScenarioStateChanged(HybridLicensingState.Canceled, context);
          OnScenarioFinished(true);

          var hasNoActiveLicense = HasNoActiveLicense();
          // A DisconnectMyK that is cancelled while no license is left still disconnects from UCP.
          if (type == ActivationScenarioType.DisconnectMyK && hasNoActiveLicense)
          {
            _hybridLicensingServices.StartUcpDisconnect(new HybridLicensingExecutionContext(),
              (_, _) => { }, () => Trace.TraceInformation("Disconnected on disconnectMyK"));
          }
        };
        // Only the listed types mark the startup holder completed; for any other type the holder
        // is just disposed in OnScenarioFinished. Account-based reactivation clears the change
        // info only when it was started with a ticket.
        controller.OnComplete += () =>
        {
          Trace.TraceInformation($"Activation scenario {type} ({scenario}) completed");
          var activationContext = context.ActivationContext;
          switch (activationContext.Scenario)
          {
            case ActivationScenarioType.InitializeActivationContext:
            case ActivationScenarioType.ActivateFullVersionAsTrial:
            case ActivationScenarioType.DisconnectMyK:
            case ActivationScenarioType.ReceiveCodeFromUcp:
            case ActivationScenarioType.ActivateFromThankPage:
            case ActivationScenarioType.ShareLink:
              startupStateHolder?.MarkScenarioAsCompleted();
              break;
            case ActivationScenarioType.ActivateAndLinkByFuid:
            case ActivationScenarioType.InitializeActivationContextAccountBased:
              if (context.ReactivationTicket.HasValue)
              {
                ClearAccountBasedChangeInfo();
              }
              break;
            case ActivationScenarioType.SendTransformCommand:
              ClearFreeTransformNeeded();
              break;
          }
          
          OnScenarioFinished(false);
        };
        // Stored before the first step is scheduled, so handlers and callbacks that run while it
        // starts already see it as current.
        _currentScenario = controller;
        // With DisableUi the state pipeline gets a silent action; OnAccountBasedChangeEvent starts
        // its reactivation this way.
        if (context.ActivationContext.ActivationScenarioFlags.HasFlags(ActivationScenarioFlags.DisableUi))
          context.RegisterStatePipelineAction(new SilentActivationStatePiplineAction(_hybridLicensingServices));

        cancellable = new ScenarioCancellationToken(controller);
        OnScenarioCreated?.Invoke(controller);

        // Called while the lock is still held; the step itself runs when WaitForUcpDisconnect
        // invokes the continuation.
        StartInitialStep();
        return ResultCode.sOk;

        void StartInitialStep()
        {
          IScenarioStep initialStep;
          var engine = _activationScenarioProviderFactory.Invoke();
          // The graph is looked up by the corrected licensing scenario, not the requested
          // activation type.
          var scenarioInfo = engine.GetScenario(scenario);

          Trace.TraceDebug($"Scenario {scenario} workflow graph (hc={GetHashCode()}): {scenarioInfo.ToDot()}");
          // Reports the None state through the context before any step runs.
          context.ReportState(HybridLicensingState.None, context);

          // With saved state, the store step runs first and then continues into the scenario's own
          // initial step, so the new flow starts with the replaced scenario's chat state.
          if (previousContextStep != null)
          {
            previousContextStep.Continue = scenarioInfo.InitialStep;
            initialStep = previousContextStep;
          }
          else
          {
            initialStep = scenarioInfo.InitialStep;
          }

          // The first step runs only once any pending UCP disconnect has been waited out; state
          // changes during the wait go to context.ReportState.
          _hybridLicensingServices.WaitForUcpDisconnect(context, context.ReportState, () => controller.ExecuteStep(initialStep));
        }

        // Shared by OnCancel (true) and OnComplete (false). It notifies the services, disposes the
        // holder and releases the current scenario under the lock.
        void OnScenarioFinished(bool isCanceled)
        {
          _hybridLicensingServices.OnScenarioFinished();

          startupStateHolder?.Dispose();

          lock (_syncRoot)
          {
            if (controller == _currentScenario)
            {
              _currentScenario = null;
            }
            _previousScenarioWasCanceled = isCanceled;
          }
        }
      }
    }
    
    /// <summary>
    /// Succeeds only if the type can be restored, a compatible scenario is running, and its
    /// controller accepts Restore. The callback is replaced before Restore is tried, so a failed
    /// restore still leaves the new callback on the old context. Callers hold _syncRoot.
    /// </summary>
    private bool TryRestoreCurrentScenario(ActivationScenarioType type,
      IHybridActivationStateChangedCallback callback, [MaybeNullWhen(false)] out HybridLicensingExecutionContext context)
    {
      Trace.TraceInformation("Try restore current scenario");
      if (!CanBeRestored(type))
      {
        context = null;
        Trace.TraceInformation($"Activation scenario {type} can not be restored");
        return false;
      }
      if (!IsScenarioInProgress(out context, type))
      {
        Trace.TraceInformation($"Activation scenario {type} is not in progress");
        return false;
      }
      context.Callback = callback;
      Guard.IsNotNull(_currentScenario);
      if (!_currentScenario.Restore())
      {
        Trace.TraceInformation("Current scenario is not restorable");
        return false;
      }
      return true;
    }

    /// <summary>
    /// Maps the requested activation type to the licensing scenario that drives the workflow.
    /// During a migration whose scenario is ActivateFullVersionAsTrial, the request is rewritten to
    /// that type: for example ActivateDeactivatedLicense (code entry) becomes
    /// TransformFreeTransformToTrial, and any other mapping becomes TransformFreeToTrial. Any other
    /// migration gives MigrationFromDetectAgent.
    /// </summary>
    private HybridLicensingScenarioType CorrectScenario(HybridLicensingExecutionContext context)
    {
      var scenario = ConvertToLicensingScenarioType();
      if (IsMigrationInProgress(out _, out _))
      {
        // Migration may be detected from the running scenario, yet the migration context is always
        // read from the backstage service.
        Guard.Assert(_hybridLicensingServices.MigrationScenarioBackstage.ServiceInstance.GetMigrationScenarioContext(out var migrationContext) == ResultCode.sOk, "Fail to get migration context");
        if (migrationContext.ActivationScenarioContext.Scenario == ActivationScenarioType.ActivateFullVersionAsTrial)
        {
          context.ActivationContext.Scenario = migrationContext.ActivationScenarioContext.Scenario;
          return scenario is HybridLicensingScenarioType.ActivationCodeEntry ? HybridLicensingScenarioType.TransformFreeTransformToTrial : HybridLicensingScenarioType.TransformFreeToTrial;
        }

        return HybridLicensingScenarioType.MigrationFromDetectAgent;
      }

      return scenario;

      // Explicitly listed types map one to one. Any other type, such as
      // InitializeActivationContext, takes its scenario from the product environment's startup
      // scenario string and may also set StartupScenarioType on the context.
      HybridLicensingScenarioType ConvertToLicensingScenarioType()
      {
        switch (context.ActivationContext.Scenario)
        {
          case ActivationScenarioType.SendEula:
            return _productType == ProductType.BEROUGE ? HybridLicensingScenarioType.EulaShortReboot : HybridLicensingScenarioType.EulaFull;
          case ActivationScenarioType.ActivateDeactivatedLicense:
            return HybridLicensingScenarioType.ActivationCodeEntry;
          case ActivationScenarioType.SignIn:
            return HybridLicensingScenarioType.SignIn;
          case ActivationScenarioType.CheckLicenseFileExists:
            return HybridLicensingScenarioType.CheckLicenseFileExists;
          case ActivationScenarioType.ActivationCodeEntryReplace:
            return HybridLicensingScenarioType.ActivationCodeEntryReplace;
          case ActivationScenarioType.RevokeLicense:
            return HybridLicensingScenarioType.RevokeLicense;
          case ActivationScenarioType.ReplaceLicenseViaActivationCode:
            return HybridLicensingScenarioType.ReplaceLicenseViaActivationCode;
          case ActivationScenarioType.ActivateAndLinkByFuid:
          case ActivationScenarioType.InitializeActivationContextAccountBased:
            return HybridLicensingScenarioType.ReactivationAccountBased;
          case ActivationScenarioType.ActivateAfterTechnicalSupport:
            return HybridLicensingScenarioType.ActivateAfterTechnicalSupport;
          case ActivationScenarioType.TrialForPersonalDataNotice:
            return HybridLicensingScenarioType.TrialForPersonalDataNotice;
          case ActivationScenarioType.SendTransformCommand:
            return HybridLicensingScenarioType.SendTransformCommand;
          case ActivationScenarioType.DisconnectMyK:
            return HybridLicensingScenarioType.UcpDisconnected;
          case ActivationScenarioType.ReceiveCodeFromUcp:
            return HybridLicensingScenarioType.AvNotInstalledReceiveCodeFromUcp;
          case ActivationScenarioType.ActivateFromThankPage:
            return HybridLicensingScenarioType.ActivateLicenseFromThankPage;
          case ActivationScenarioType.ShareLink:
            return HybridLicensingScenarioType.ActivateLicenseLinkShare;
          case ActivationScenarioType.ActivateLicenseFromFileViaLicenseKeyTransform:
            return HybridLicensingScenarioType.ActivateLicenseFromFileViaLicenseKeyTransform;
          case ActivationScenarioType.ActivateReservedPortalLicense:
            return HybridLicensingScenarioType.ActivateReservedPortalLicense;
          case ActivationScenarioType.DowngradeFromMyKisp3ToFree:
            return HybridLicensingScenarioType.DowngradeFromMyKisp3ToFree;
          default:
            // Parsed case-insensitively. An empty or null value quietly falls back to code entry,
            // while an unparsable non-empty value is logged first; in both cases
            // StartupScenarioType stays ActivationCode.
            if (!Enum.TryParse(_hybridLicensingServices.ProductEnvironment.StartupScenario, true, out StartupScenarioType startupScenario))
            {
              if (!string.IsNullOrEmpty(_hybridLicensingServices.ProductEnvironment.StartupScenario))
                Trace.TraceError($"Failed to parse StartupScenario value: {_hybridLicensingServices.ProductEnvironment.StartupScenario}");

              return HybridLicensingScenarioType.ActivationCodeEntry;
            }

            startupScenario = CorrectStartupScenario(startupScenario);
            switch (startupScenario)
            {
              // With neither a supported tier nor an embedded trial, this goes to sign-in if
              // auto-connect is available and to code entry otherwise. With either one, the trial
              // product type and tier are stored and the embedded trial decides between
              // TrialNewDataNotice and TrialFallback.
              case StartupScenarioType.Trial:
                {
                  context.ActivationContext.StartupScenarioType = Platform.NativeInterop.Eka.Bl.HybridLicensing.StartupScenarioType.Trial;
                  var isSupportedTier = _hybridLicensingServices.IsSupportedTier();
                  var hasTrial = _hybridLicensingServices.HasEmbeddedTrial(out var productType, out var hasPersonalDataAgreed);
                  var hasAutoConnect = _hybridLicensingServices.HasAutoConnect();
                  if (!isSupportedTier && !hasTrial)
                  {
                    Trace.TraceInformation(
                      $"No default code: isSupportedTier - [{isSupportedTier}], hasTrial - [{isSupportedTier}], hasAutoConnect - [{hasAutoConnect}]");
                    if (hasAutoConnect)
                    {
                      // Jumps to the sign-in case, which also overwrites StartupScenarioType with
                      // SignInCommercial.
                      goto case StartupScenarioType.SignInCommercial;
                    }
                  }
                  else
                  {
                    context.TrialProductType = Option.Some(productType);
                    var productTrialTier = _hybridLicensingServices.ProductDataSettings.TrialProductTier;
                    // Invariant number parsing: "12" gives 12 and "1,000" gives 1000, while a
                    // value that cannot be parsed gives tier 0.
                    if (uint.TryParse(productTrialTier, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out var trialTierId))
                    {
                      context.TrialTierId = trialTierId;
                    }
                    else
                    {
                      context.TrialTierId = 0;
                    }

                    if (hasTrial)
                    {
                      return HybridLicensingScenarioType.TrialNewDataNotice;
                    }

                    return HybridLicensingScenarioType.TrialFallback;
                  }
                  break;
                }
              case StartupScenarioType.Free:
                context.ActivationContext.StartupScenarioType = Platform.NativeInterop.Eka.Bl.HybridLicensing.StartupScenarioType.Free;
                return HybridLicensingScenarioType.FreeTrial;
              case StartupScenarioType.SignInCommercial:
                context.ActivationContext.StartupScenarioType = Platform.NativeInterop.Eka.Bl.HybridLicensing.StartupScenarioType.SignInCommercial;
                return HybridLicensingScenarioType.SignIn;
              case StartupScenarioType.TrialOptOut:
                context.ActivationContext.StartupScenarioType = Platform.NativeInterop.Eka.Bl.HybridLicensing.StartupScenarioType.TrialOptOut;
                return HybridLicensingScenarioType.TrialOptOut;
              case StartupScenarioType.ShareLink:
                // After a cancelled share-link startup, the next such startup falls back to
                // sign-in.
                if (_previousShareLinkWasCanceled)
                  goto case StartupScenarioType.SignInCommercial;
                context.ActivationContext.StartupScenarioType = Platform.NativeInterop.Eka.Bl.HybridLicensing.StartupScenarioType.ShareLink;
                return HybridLicensingScenarioType.ActivateLicenseLinkShare;
            }

            // Reached when a trial is not available and there is no auto-connect, and for
            // ActivationCode or any other parsed value not handled above.
            context.ActivationContext.StartupScenarioType = Platform.NativeInterop.Eka.Bl.HybridLicensing.StartupScenarioType.ActivationCode;
            return HybridLicensingScenarioType.ActivationCodeEntry;
        }
      }
    }

    /// <summary>
    /// For the BEROUGE product, only Free and ShareLink are kept and every other type becomes Free.
    /// For other products, Free becomes sign-in when UCP is connected and code entry when it is
    /// not, and TrialOptOut becomes code entry on ZENNONIX.
    /// </summary>
    private StartupScenarioType CorrectStartupScenario(StartupScenarioType scenarioType)
    {
      if (_productType == ProductType.BEROUGE)
      {
        switch (scenarioType)
        {
          case StartupScenarioType.Free:
          case StartupScenarioType.ShareLink:
            return scenarioType;
          default:
            return CorrectScenarioAndTraceIt(StartupScenarioType.Free, "free product");
        }
      }

      if (scenarioType == StartupScenarioType.Free)
      {
        if (_hybridLicensingServices.IsConnectedToUcp())
        {
          return CorrectScenarioAndTraceIt(StartupScenarioType.SignInCommercial, "UCP is connected");
        }

        return CorrectScenarioAndTraceIt(StartupScenarioType.ActivationCode, "UCP is not connected");
      }

      if (scenarioType == StartupScenarioType.TrialOptOut && _productType.IsZennonix())
      {
        return CorrectScenarioAndTraceIt(StartupScenarioType.ActivationCode, "trialoptout is not supported in zennonix");
      }

      return scenarioType;

      // Traces only when the value actually changes. For example, a non-BEROUGE Free always
      // traces; a BEROUGE Free is returned before this is called.
      StartupScenarioType CorrectScenarioAndTraceIt(StartupScenarioType newScenarioType, string reason)
      {
        if (newScenarioType != scenarioType)
        {
          Trace.TraceInformation($"Correct startup scenario {scenarioType} to {newScenarioType}, reason: {reason}"); 
        }
        return newScenarioType;
      }
    }
    
    /// <summary>
    /// With no license (Free format) it counts as success without calling the facade. Account-based
    /// change info is cleared only when the result is sOk.
    /// </summary>
    private void RevokeLicense()
    {
      ResultCode result;
      if (HasNoActiveLicense())
      {
        Trace.TraceInformation("No active license to revoke");
        result = ResultCode.sOk;
      }
      else
      {
        Trace.TraceInformation("Revoking licenses");
        result = _hybridLicensingServices.LicensingFacade.RevokeActiveLicense();
        Trace.TraceDebug($"License removing result: {result}");
      }

      if (result == ResultCode.sOk)
      {
        ClearAccountBasedChangeInfo();
      }
    }
    
    private void ClearAccountBasedChangeInfo()
    {
      Trace.TraceInformation("Clearing account based change info");
      _hybridLicensingServices.LicenseAccountBasedChangeInfoProvider.ClearAccountBasedChangeInfo();
    }
    
    /// <summary>
    /// Does nothing when the optional transform service is not present.
    /// </summary>
    private void ClearFreeTransformNeeded()
    {
      if (_hybridLicensingServices.KfaLicenseTransform.IsAvailable)
      {
        Trace.TraceInformation("Clearing Free AV license transform flag");
        _hybridLicensingServices.KfaLicenseTransform.ServiceInstance.ClearFreeTransformNeeded();
      }
    }
    
    /// <summary>
    /// Never true for KESSOS or KESMSAOS. Otherwise only an account-based license in a non-Free
    /// format must be deleted on disconnect.
    /// </summary>
    private bool ShouldDeleteLicenseOnDisconnect()
    {
      if (_productType is ProductType.KESSOS or ProductType.KESMSAOS)
        return false;

      var actualLicenseInfo = _hybridLicensingServices.LicenseInfoProvider.GetLicenseInfo();
      return actualLicenseInfo.IsAccountBased() && actualLicenseInfo.KeyInfo.Id.Format != LicenseFormat.Free;
    }

    /// <summary>
    /// A migration-type scenario already running returns true with both outputs left false. Only
    /// the backstage service can report a silent migration or continuation in the UI.
    /// </summary>
    private bool IsMigrationInProgress(out bool isSilentMigration, out bool shouldContinueInUI)
    {
      isSilentMigration = false;
      shouldContinueInUI = false;
      if (IsMigrationScenarioInProgress())
        return true;
      if (_hybridLicensingServices.MigrationScenarioBackstage.IsAvailable)
      {
        var result = _hybridLicensingServices.MigrationScenarioBackstage.ServiceInstance.IsMigrationInProgress(out isSilentMigration, out shouldContinueInUI);
        Trace.TraceInformation($"Migration - {result}, Silent migration - {isSilentMigration}");
        return result;
      }
      return false;
    }

    /// <summary>
    /// Counts as migration when the controller carries a MigrationScenarioContext or runs one of
    /// the listed types; these five types form the compatible group registered in the static
    /// constructor.
    /// </summary>
    private bool IsMigrationScenarioInProgress()
    {
      if (_currentScenario is null)
        return false;

      if (_currentScenario.TryGetExecutionContext(out MigrationScenarioContext _))
        return true;
      if (!_currentScenario.TryGetExecutionContext(out HybridLicensingExecutionContext context))
        return false;

      return context.ActivationContext.Scenario switch
      {
        ActivationScenarioType.ActivationCodeEntryReplace or
        ActivationScenarioType.CheckLicenseFileExists or
        ActivationScenarioType.ActivateAndLinkByFuid or
        ActivationScenarioType.ActivateFullVersionAsTrial or
        ActivationScenarioType.DowngradeFromMyKisp3ToFree => true,
        _ => false,
      };
    }
    
    /// <summary>
    /// A failing call is only logged; the method then returns whatever the call left in
    /// isCompleted.
    /// </summary>
    private bool IsStartupScenarioCompleted()
    {
      bool isCompleted = false;
      var result = _startupScenarioStateManager.IsScenarioCompleted(out isCompleted);
      if (result != ResultCode.sOk)
      {
        Trace.TraceError($"Failed to get IsStartupScenarioCompleted: {result} ({(int)result:X})");
      }
      return isCompleted;
    }

    /// <summary>
    /// ThankPage and ShareLink always start anew instead of taking over a running scenario.
    /// </summary>
    internal static bool CanBeRestored(ActivationScenarioType type)
    {
      return type is not (ActivationScenarioType.ActivateFromThankPage
        or ActivationScenarioType.ShareLink);
    }

    /// <summary>
    /// One-shot: the ticket is returned once and the field cleared, so a second start gets None
    /// until a new account-based change arrives.
    /// </summary>
    private NorveVia.UI.Framework.Eka.Optional.Option<CheckInfo> TakeReactivationTicket()
    {
      if (_reactivationTicket == null)
      {
        Trace.TraceInformation("No reactivation ticket");
        return Option.None<CheckInfo>();
      }

      var result = Option.Some(_reactivationTicket);
      Trace.TraceInformation($"Got reactivation ticket for license id {_reactivationTicket.KeyInfo.Id}");
      _reactivationTicket = null;
      return result;
    }

  #region License event handling

    /// <summary>
    /// A new license counts only when it is not Free: coming from Free it must be valid, and
    /// between two tickets (both asserted to be Ticket format) the license id must differ and the
    /// new one must be valid.
    /// </summary>
    private bool IsNewActiveLicenseAdded(CheckInfo info, CheckInfo prevInfo)
    {
      if(info.KeyInfo.Id.Format == LicenseFormat.Free)
          return false;
      if(prevInfo.KeyInfo.Id.Format == LicenseFormat.Free)
          return info.InvalidReason == InvalidReason.Ok;
      Guard.Assert(info.KeyInfo.Id.Format == prevInfo.KeyInfo.Id.Format, "Ticket format must be equal");
      Guard.Assert(info.KeyInfo.Id.Format == LicenseFormat.Ticket, "Ticket format expected");
      return info.KeyInfo.Id.TicketId.LicenseId != prevInfo.KeyInfo.Id.TicketId.LicenseId && info.InvalidReason == InvalidReason.Ok;
    }

    /// <summary>
    /// True when the new license is a valid subscription and the previous one was either missing or
    /// not a subscription.
    /// </summary>
    private bool IsLicenseBecameSubscription(CheckInfo info, CheckInfo prevInfo)
    {
      if (info.InvalidReason == InvalidReason.Ok && Utils.IsSubscription(info))
      {
          return Utils.IsLicenseExists(prevInfo) ? !Utils.IsSubscription(prevInfo) : true;
      }

      return false;
    }

    /// <summary>
    /// Deleted means the new info has Free format while the previous one did not.
    /// </summary>
    private bool IsLicenseDeleted(CheckInfo info, CheckInfo prevInfo) =>
        info.KeyInfo.Id.Format == LicenseFormat.Free && prevInfo.KeyInfo.Id.Format != LicenseFormat.Free;

    /// <summary>
    /// On deletion during a blocking, non-silent scenario, it only marks that scenario Mandatory,
    /// so cancelling it later revokes and clears state. Otherwise a deletion starts a new scenario
    /// through the external starter, and a new active license cancels the running scenario.
    /// </summary>
    private void OnLicenseChanged(CheckInfo info, CheckInfo prevInfo)
    {
      Trace.TraceInformation("OnLicenseChanged called");
      if (IsLicenseDeleted(info, prevInfo))
      {

        // Лицензия удалилась
        lock (_syncRoot)
        {
          if (_currentScenario?.TryGetExecutionContext(out HybridLicensingExecutionContext context) ?? false)
          {
            var activationFlags = context?.ActivationContext.ActivationScenarioFlags ?? ActivationScenarioFlags.None;
            if (activationFlags.HasFlag(ActivationScenarioFlags.Blocking) &&
                !activationFlags.HasFlag(ActivationScenarioFlags.SilentActivation))
            {
              Guard.IsNotNull(context);
              Trace.TraceInformation(
                $"License deleted during scenario {context.ActivationContext.Scenario}. Scenario will be marked as mandatory");
              // Return under the lock; no replacement scenario is started in this case.
              context.ActivationContext.ActivationScenarioFlags |= ActivationScenarioFlags.Mandatory;
              return;
            }
          }
        }

        // An account-based previous license, or a live UCP connection, leads to SendEula;
        // otherwise the deactivated-license scenario starts.
        var type = prevInfo.KeyInfo.IsAccountBased || _hybridLicensingServices.IsConnectedToUcp()
          ? ActivationScenarioType.SendEula
          : ActivationScenarioType.ActivateDeactivatedLicense;
        Trace.TraceInformation($"License deleted, starting scenario {type}");
        _hybridLicensingServices.HybridActivationScenarioStarter.StartScenario(type);
      }
      else if (IsNewActiveLicenseAdded(info, prevInfo))
      {
        lock (_syncRoot)
        {
          // Cancels when no migration is detected or the backstage reports a silent one. A
          // migration detected from the running scenario leaves the silent flag false, so that
          // scenario is not cancelled; one that already acquired activation is not cancelled
          // either.
          if (_currentScenario?.TryGetExecutionContext(
                out HybridLicensingExecutionContext context) == true
              && (!IsMigrationInProgress(out var isMigration, out _) || isMigration)
              && !context.IsActivationAcquired)
          {
            Trace.TraceInformation("License update detected, cancelling current startup scenario");
            context.CancellationReason = CancellationReason.LicenseInstalled;
            _currentScenario.Cancel();
          }
        }
      }
    }

    /// <summary>
    /// Ignored while an account-based reactivation is running. Otherwise it stores the ticket and
    /// starts InitializeActivationContextAccountBased without UI through the public overload, which
    /// moves the ticket into the context.
    /// </summary>
    private void OnAccountBasedChangeEvent(CheckInfo reactivationTicket)
    {
      Trace.TraceInformation("License AccountBased flag changed, starting Reactivation scenario");
      lock (_syncRoot)
      {
        if (_currentScenario != null
            && _currentScenario.TryGetExecutionContext(out HybridLicensingExecutionContext context)
            && (context.ActivationContext.Scenario == ActivationScenarioType.InitializeActivationContextAccountBased || context.ActivationContext?.Scenario == ActivationScenarioType.ActivateAndLinkByFuid))
        {
          Trace.TraceInformation("Reactivation scenario already running");
          return;
        }

        // Written under the lock before StartScenario takes the lock again to consume it; if
        // navigation is blocked, the ticket waits for the next start.
        _reactivationTicket = reactivationTicket;
      }

      StartScenario(ActivationScenarioType.InitializeActivationContextAccountBased, ActivationScenarioFlags.DisableUi,
        new UnexpectedHybridActivationStateChangedCallback(), out _);
    }

    /// <summary>
    /// Starts SendTransformCommand through the external starter unless one is already running; the
    /// check and the start are not done under the same lock.
    /// </summary>
    private void OnTransformNeededEvent()
    {
      lock (_syncRoot)
      {
        if (IsScenarioInProgress(out _, ActivationScenarioType.SendTransformCommand))
        {
          return;
        }
      }

      _hybridLicensingServices.HybridActivationScenarioStarter.StartScenario(ActivationScenarioType.SendTransformCommand);
    }

    /// <summary>
    /// Reacts only to a failed ActivateLicenseFromTest that leaves a Free license while nothing is
    /// running. It starts ActivateDeactivatedLicense if the startup scenario has completed, and
    /// InitializeActivationContext if not.
    /// </summary>
    private void StartScenarioOnShellActivationFailure(ActivationScenarioType scenarioType, bool succeeded,
      ProductCheckInfo newInfo, ProductCheckInfo prevInfo)
    {
      if (scenarioType != ActivationScenarioType.ActivateLicenseFromTest)
      {
        return;
      }

      Trace.TraceInformation($"ActivateLicenseFromTest scenario has finished, is succeeded = {succeeded}");
      if (!succeeded && newInfo.KeyInfo.Id.Format == LicenseFormat.Free)
      {
        Trace.TraceInformation("ActivateLicenseFromTest scenario failed and there is no license");
        if (_currentScenario == null)
        {
          var type = IsStartupScenarioCompleted()
            ? ActivationScenarioType.ActivateDeactivatedLicense
            : ActivationScenarioType.InitializeActivationContext;
          Trace.TraceInformation($"No active scenario at present, starting scenario {type}");
          _hybridLicensingServices.HybridActivationScenarioStarter.StartScenario(type);
        }
      }
    }

    /// <summary>
    /// Cancels a running ReceiveCodeFromUcp with ScenarioCanceledError, so its OnCancel reports
    /// Canceled back to UCP.
    /// </summary>
    private void OnUcpScenarioRevoked(string scenarioId)
    {
      Trace.TraceInformation("Ucp hybrid activation scenario cancellation received.");
      lock (_syncRoot)
      {
        if (_currentScenario != null
            && _currentScenario.TryGetExecutionContext(out HybridLicensingExecutionContext context)
            && context.ActivationContext.Scenario == ActivationScenarioType.ReceiveCodeFromUcp)
        {
          Trace.TraceInformation("Cancel ReceiveCodeFromUcp");
          context.CancellationReason = CancellationReason.CancellationToken;
          context.ActivationError = ScenarioCanceledError;
          _currentScenario.Cancel();
        }
      }
    }

  #endregion

    /// <summary>
    /// True when the running context's scenario equals, or is in the same group as, any of the
    /// given types; with no types or no hybrid context it returns false and a null context. The
    /// shown callers hold _syncRoot.
    /// </summary>
    private bool IsScenarioInProgress([MaybeNullWhen(false)] out HybridLicensingExecutionContext context, params ActivationScenarioType[] scenarioTypes)
    {
      if (_currentScenario != null
          && _currentScenario.TryGetExecutionContext(out context))
      {
        foreach (var scenarioType in scenarioTypes)
        {
          if (AreScenariosCompatible(context.ActivationContext.Scenario, scenarioType))
          {
            return true;
          }
        }
      }

      context = null;
      return false;
    }

    private ActivationScenarioType GetLastKnownScenario()
    {
      var scenarioType = ActivationScenarioType.Unknown;
      // The manager's result code is ignored; Unknown is the starting value.
      _startupScenarioStateManager.GetLastKnownScenario(out scenarioType);

      return scenarioType;
    }

    private bool WasActivationFromTestStarted()
    {
      return _startupScenarioStateManager.WasActivationFromTestStarted();
    }

    /// <summary>
    /// The listed types are always blocking, and ReceiveCodeFromUcp is blocking only when no
    /// license exists. OnLicenseChanged uses this flag to turn a scenario into a mandatory one when
    /// the license disappears.
    /// </summary>
    private void SetActivationScenarioBlockingFlag(ActivationContext activationContext)
    {
      switch (activationContext.Scenario)
      {
        case ActivationScenarioType.SendEula:
        case ActivationScenarioType.InitializeActivationContext:
        case ActivationScenarioType.ActivationCodeEntryReplace:
        case ActivationScenarioType.CheckLicenseFileExists:
        case ActivationScenarioType.ActivateDeactivatedLicense:
        case ActivationScenarioType.InitializeActivationContextAccountBased:
        case ActivationScenarioType.SendTransformCommand:
        case ActivationScenarioType.TrialForPersonalDataNotice:
        case ActivationScenarioType.ActivateFullVersionAsTrial:
        case ActivationScenarioType.DisconnectMyK:
        case ActivationScenarioType.ActivateFromThankPage:
        case ActivationScenarioType.ShareLink:
        case ActivationScenarioType.DowngradeFromMyKisp3ToFree:
          Trace.TraceInformation($"Scenario {activationContext.Scenario} marked as blocking");
          activationContext.ActivationScenarioFlags |= ActivationScenarioFlags.Blocking;
          break;

        case ActivationScenarioType.ReceiveCodeFromUcp:
          {
            var currentLicense = _hybridLicensingServices.LicenseInfoProvider.GetLicenseInfo();
            if (!Utils.IsLicenseExists(currentLicense))
            {
              Trace.TraceInformation(
                $"Scenario {activationContext.Scenario} marked as blocking - no license");
              activationContext.ActivationScenarioFlags |= ActivationScenarioFlags.Blocking;
            }

            break;
          }
      }
    }
    
    /// <summary>
    /// Only DisconnectMyK becomes mandatory, and only when no license is active; its cancel then
    /// goes through RevokeLicense, which just clears the account-based info because there is
    /// nothing to revoke.
    /// </summary>
    private void SetActivationScenarioMandatoryFlag(ActivationContext activationContext)
    {
      if (activationContext.Scenario == ActivationScenarioType.DisconnectMyK)
      {
        if (HasNoActiveLicense())
        {
          Trace.TraceInformation($"Scenario {activationContext.Scenario} marked as mandatory");
          activationContext.ActivationScenarioFlags |= ActivationScenarioFlags.Mandatory;
        }
      }
    }
    
    /// <summary>
    /// ActivateDeactivatedLicense never gets the flag, and an InitializeActivationContext with
    /// ShareLink startup always does. Any other case depends on the corrected licensing scenario:
    /// for example a non-BEROUGE Free startup with UCP connected becomes SignIn and needs the
    /// message.
    /// </summary>
    private void SetActivationScenarioNeedsHelloMessageFlag(ActivationContext activationContext, 
      HybridLicensingScenarioType scenario)
    {
      switch (activationContext.Scenario)
      {
        case ActivationScenarioType.ActivateDeactivatedLicense:
          return;
        case ActivationScenarioType.InitializeActivationContext:
          if (activationContext.StartupScenarioType != Platform.NativeInterop.Eka.Bl.HybridLicensing.StartupScenarioType.ShareLink)
          {
            break;
          }
          Trace.TraceInformation("Needs hello message for sharelink startup");
          activationContext.ActivationScenarioFlags |= ActivationScenarioFlags.NeedsHelloMessage;
          return;
      }

      switch (scenario)
      {
        case HybridLicensingScenarioType.SignIn:
        case HybridLicensingScenarioType.ActivationCodeEntry:
        case HybridLicensingScenarioType.TrialNewDataNotice:
        case HybridLicensingScenarioType.TrialFallback:
        case HybridLicensingScenarioType.FreeTrial:
        case HybridLicensingScenarioType.TransformFreeToTrial:
        case HybridLicensingScenarioType.TransformFreeTransformToTrial:
        case HybridLicensingScenarioType.ActivationCodeEntryReplace:
        case HybridLicensingScenarioType.TrialForPersonalDataNotice:
        case HybridLicensingScenarioType.SendTransformCommand:
          Trace.TraceInformation($"Scenario {activationContext.Scenario} needs hello message");
          activationContext.ActivationScenarioFlags |= ActivationScenarioFlags.NeedsHelloMessage;
          break;
      }
    }
    
    /// <summary>
    /// The Free license format stands for no active license here.
    /// </summary>
    private bool HasNoActiveLicense()
    {
      return _hybridLicensingServices.LicenseInfoProvider.GetLicenseInfo().KeyInfo.Id.Format == LicenseFormat.Free;
    }

    /// <summary>
    /// Visits every step of the current controller and lets each step that can store state write
    /// into one shared storage. It returns null only when the controller has no hybrid context;
    /// otherwise it returns the storage, even if empty. Callers hold the lock and have checked
    /// _currentScenario for null.
    /// </summary>
    private ActivationChatStateStorage SaveState()
    {
      if (_currentScenario.TryGetExecutionContext(out HybridLicensingExecutionContext context))
      {
        context.CancellationReason |= CancellationReason.SwitchActivationWithStateStore;

        var storage = new ActivationChatStateStorage();
        
        _currentScenario.ApplyActionToEachStep(step =>
        {
          if (step is IActivationStateStoreObject stateStoreObject)
          {
            stateStoreObject.StoreState(storage);
          }
        });

        return storage;
      }
      else
      {
        return null;
      }
    }

    /// <summary>
    /// Types whose start stores the chat state of a replaced scenario through
    /// PreviousContextStoreStep.
    /// </summary>
    internal static bool NeedsSaveState(ActivationScenarioType scenarioType)
    {
      return scenarioType 
        is ActivationScenarioType.ReceiveCodeFromUcp
        or ActivationScenarioType.ActivateFromThankPage
        or ActivationScenarioType.ShareLink;
    }
    
    /// <summary>
    /// Each member maps to the same array, so compatibility is symmetric within a group.
    /// Dictionary.Add throws if a type is registered in two groups.
    /// </summary>
    private static void RegisterCompatibleScenarios(params ActivationScenarioType[] scenarios)
    {
      foreach (var scenarioType in scenarios)
      {
        _compatibleScenarios.Add(scenarioType, scenarios);
      }
    }

    /// <summary>
    /// Equal types are always compatible; for example, CheckLicenseFileExists and
    /// ActivateAndLinkByFuid are compatible through the one group, while SendEula is compatible
    /// only with itself.
    /// </summary>
    private static bool AreScenariosCompatible(ActivationScenarioType first, ActivationScenarioType second)
    {
      return first == second
             || _compatibleScenarios.TryGetValue(first, out var collection) && collection.Contains(second);
    }

    /// <summary>
    /// Registers a single group of five migration-related types, the same set
    /// IsMigrationScenarioInProgress checks.
    /// </summary>
    static ActivationScenarioManager()
    {
      RegisterCompatibleScenarios(ActivationScenarioType.CheckLicenseFileExists, ActivationScenarioType.ActivationCodeEntryReplace, ActivationScenarioType.DowngradeFromMyKisp3ToFree, ActivationScenarioType.ActivateFullVersionAsTrial, ActivationScenarioType.ActivateAndLinkByFuid);
    }
    
    public delegate void OnAllowedLicenseChangedHandler(bool isRequestAllowed);
  }
}
