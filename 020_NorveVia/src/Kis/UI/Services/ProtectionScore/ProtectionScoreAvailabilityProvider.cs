/*
 * Decides whether protection score is available and tells subscribers when that changes. After the
 * finalization stage, it waits for the license state provider to initialize, then asks for the
 * supported categories. It marks the feature available if at least one category comes back. For
 * KES-based product types nothing is scheduled, so the value stays false.
 */
using System;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Services.ProtectionScore;
using System.Linq;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.ProtectionScore {

  public sealed class ProtectionScoreAvailabilityProvider : IProtectionScoreAvailabilityProvider {

    private bool _isAvailable = false;

    public event Action IsAvailableChanged;

    public ProtectionScoreAvailabilityProvider(
      FinalizationActionsStageBase finalizationActionsStage,
      ProductType productType,
      Func<IActiveLicenseStateProvider> activeLicenseStateProviderFactory,
      Func<IProtectionScoreManagerInitializer> protectionScoreManagerInitializerFactory) {

      Guard.ArgumentIsNotNull(finalizationActionsStage, null, nameof(finalizationActionsStage));
      Guard.ArgumentIsNotNull(protectionScoreManagerInitializerFactory, null, nameof(protectionScoreManagerInitializerFactory));
      // The early return leaves IsAvailable false and never raises IsAvailableChanged.
      if (productType.IsKesBased())
        return;

      finalizationActionsStage.ContinueWith(() => {
        // The factories run only inside the continuation, so both services are created after
        // finalization, not during construction.
        IActiveLicenseStateProvider activeLicenseStateProvider = activeLicenseStateProviderFactory();
        activeLicenseStateProvider.RunAfterInit(() => {
          IProtectionScoreManagerInitializer protectionScoreManagerInitializer = protectionScoreManagerInitializerFactory();
          protectionScoreManagerInitializer.GetSupportedCategories().ContinueWith(task => {
            // An empty category list gives false, which matches the current value and raises no
            // event.
            IsAvailable = task.Result.Any();
          });
        });
      });
    }

    public bool IsAvailable {
      get => _isAvailable;
      private set {
        // The event fires only on a real transition, so repeated equal results stay silent.
        if (_isAvailable == value)
          return;

        _isAvailable = value;
        IsAvailableChanged?.Invoke();
      }
    }

  }

}
