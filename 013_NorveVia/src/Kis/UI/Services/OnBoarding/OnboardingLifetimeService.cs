/*
 * Decides whether the onboarding tour may run and tracks its progress through the Pending, Started
 * and Finished states. The state is held as an int so it can be switched atomically. The
 * availability check runs a fixed chain of product, environment, update, license, persistence,
 * rebranding and state conditions, and several of them also persist the finished flag so
 * onboarding stays skipped in later sessions. A caller must win TryBeginOnboardingScenario, which
 * moves Pending to Started, before calling Finished, which moves Started to Finished and saves the
 * flag.
 */
using System.Threading;
using NorveVia.Kis.UI.Services.PersistenceStorage;
using NorveVia.Kis.UI.Agreements.Tfu.Common.Services;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Services.OnBoarding
{
   public sealed partial class OnboardingLifetimeService : IOnboardingLifetime
   {
      /// <summary>
      /// Stored as int rather than OnboardingState because Interlocked.CompareExchange needs a ref
      /// int; read it through State.
      /// </summary>
      int _state;

      private readonly ProductType _productType;
      private readonly IActiveLicenseStateProvider _activeLicenseStateProvider;
      private readonly IUserPersistenceStorage _userPersistenceStorage;
      private readonly IRebrandingParameters _rebrandingParameters;
      private readonly IProductEnvironment _productEnvironment;
      private readonly ISilentUpdateService _silentUpdateService;

      public OnboardingLifetimeService(IUserPersistenceStorage userPersistenceStorage,
                                        IProductEnvironment productEnvironment,
                                        ISilentUpdateService silentUpdateService,
         IRebrandingParameters rebrandingParameters,
         IActiveLicenseStateProvider licenseStateProvider,
         [Uniconst.DI.Service(Required = false)] ProductType productType)
      {
         _userPersistenceStorage = userPersistenceStorage
            .EnsureArgumentIsNotNull(nameof(userPersistenceStorage));

         _productEnvironment = productEnvironment
            .EnsureArgumentIsNotNull(nameof(productEnvironment));

         _silentUpdateService = silentUpdateService
            .EnsureArgumentIsNotNull(nameof(silentUpdateService));

         _rebrandingParameters = rebrandingParameters
            .EnsureArgumentIsNotNull(nameof(rebrandingParameters));

         _activeLicenseStateProvider = licenseStateProvider
            .EnsureArgumentIsNotNull(nameof(licenseStateProvider));

         _productType = productType;

         // Seeds the state from persisted storage, so a tour finished in an earlier session starts
         // as Finished and can never be begun again.
         _state = userPersistenceStorage.OnboardingFinished ? (int) OnboardingState.Finished : (int) OnboardingState.Pending;
      }

      /// <inheritdoc />
      public bool IsOnboardingAvailable()
      {
         if (_productType == ProductType.Kfm)
         {
            Trace.TraceInformation("Onboarding is not supported in KSOSFS");
            return false;
         }

         if (!_productEnvironment.IsOnboardingEnabled)
         {
            Trace.TraceInformation("Onboarding is disabled by product environment");
            return false;
         }

         // From this check on, blocking conditions call RememberOnboadingShown so the refusal is
         // persisted. The product-type, environment, already-finished and state checks return
         // false without writing anything.
         if (_silentUpdateService.GetTfuWizardMode() == TfuWizardMode.Silent)
         {
            Trace.TraceInformation("Onboarding is disabled after silent TFU");
            RememberOnboadingShown();
            return false;
         }

         if (ShouldDisableOnboardingDueToLicenseState)
         {
            Trace.TraceInformation($"Onboarding is disabled due to license state {_activeLicenseStateProvider.LicenseState}");
            RememberOnboadingShown();
            return false;

         }
         if (_silentUpdateService.IsUpdatedFromBB)
         {
            Trace.TraceInformation("Onboarding is disabled after silent TFU from BB");
            RememberOnboadingShown();
            return false;
         }

         // Placed after the persisting checks, so those can still write the flag even when it is
         // already set.
         if (_userPersistenceStorage.OnboardingFinished)
         {
            Trace.TraceInformation("Onboarding already has been shown");
            return false;
         }

         if (_rebrandingParameters.ShouldDisableOnboarding)
         {
            Trace.TraceInformation("Onboarding disabled by rebranding");
            RememberOnboadingShown();
            return false;
         }

         // Rejects a tour already Started in this session, because storage is only written once it
         // finishes.
         if (State != OnboardingState.Pending)
         {
            Trace.TraceInformation($"Onboarding is disabled due to current state '{State}'");
            return false;
         }

         return true;
      }

      public OnboardingState State => (OnboardingState) _state;

      /// <inheritdoc />
      public bool TryBeginOnboardingScenario()
      {
         // Availability is checked first. The compare-and-swap then lets only one caller move
         // Pending to Started, and a concurrent second caller sees Started and gets false.
         if (!IsOnboardingAvailable()||
             Interlocked.CompareExchange(ref _state, (int) OnboardingState.Started, (int) OnboardingState.Pending) != (int) OnboardingState.Pending)
         {
            return false;
         }

         return true;
      }

      /// <inheritdoc />
      public void Finished()
      {
         // Only Started can move to Finished; from Pending or Finished the exchange leaves _state
         // unchanged and Guard.Fail is called.
         var changedState = Interlocked.CompareExchange(ref _state, (int) OnboardingState.Finished, (int) OnboardingState.Started) == (int) OnboardingState.Started;
         if (!changedState)
         {
            Guard.Fail($"Can't turn in finish state from the '{State}' state");
         }
         
         // Reached whenever Guard.Fail returns, so the flag is saved even after a failed
         // transition.
         RememberOnboadingShown();
         Trace.TraceInformation("Finishing Onboarding");
      }

      /// <summary>
      /// Writes only the persistent flag and leaves _state untouched, so a later
      /// IsOnboardingAvailable call stops at the already-shown check.
      /// </summary>
      void RememberOnboadingShown()
      {
         _userPersistenceStorage.OnboardingFinished = true;
      }

      /// <summary>
      /// One static tracer shared by all instances under the component name "Onboarding".
      /// </summary>
      static ComponentTracer Trace { get; } = ComponentTracer.Get("Onboarding");
   }
}
