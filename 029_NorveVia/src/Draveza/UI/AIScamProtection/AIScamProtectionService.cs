/*
 * Builds the scam-protection feature state providers for the current product type. The constructor
 * records the product type and wraps the protection-level provider in a dependency-overrides
 * builder backed by the container. GetScamProtectionFeatures asks that builder for each concrete
 * provider type. Through SetDependency, every provider built this way is given the same
 * IProtectionLevelProvider passed to this service, and the container supplies its other
 * dependencies.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.AIScamProtection.Scenarios.RemoteTM.ScamProtection.FeatureSetProvider.StateProviders;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.AIScamProtection;

public sealed class AIScamProtectionService
{
    private static readonly ComponentTracer _tracer = ComponentTracer.Get("ScamProtection");
    private readonly AIScamProtectionService.ScamProtectionFeatureStateBuilder _scamProtectionFeatureStateBuilder;
    private readonly ProductType _productType;

    public AIScamProtectionService(
        IProtectionLevelProvider protectionLevelProvider,
        ProductType productType,
        IUnityContainer container)
    {
        Guard.ArgumentIsNotNull(protectionLevelProvider, nameof (protectionLevelProvider));
        Guard.ArgumentIsNotNull(container, nameof (container));
        this._productType = productType;
        // One builder is created here and reused by every call to GetScamProtectionFeatures, so
        // the dependency set on it applies to all providers it builds.
        this._scamProtectionFeatureStateBuilder = new AIScamProtectionService.ScamProtectionFeatureStateBuilder(protectionLevelProvider, container);
    }

    /// <summary>
    /// Free and Zennonix product types get an empty collection, so callers must handle having no
    /// features at all. Otherwise six providers are built on every call, so each call yields new
    /// instances that the caller owns and must dispose.
    /// </summary>
    public IReadOnlyCollection<BaseScamProtectionFeatureStateProvider> GetScamProtectionFeatures()
    {
        // The product check runs before anything is built, so for these products no provider is
        // constructed and no event subscriptions are made.
        if (this._productType.IsFreeVersion() || this._productType.IsZennonix())
        {
            return Array.Empty<BaseScamProtectionFeatureStateProvider>();
        }
        _tracer.TraceInformation("Returning list of ScamProtectionFeaturesState providers");
        return (IReadOnlyCollection<BaseScamProtectionFeatureStateProvider>) new List<BaseScamProtectionFeatureStateProvider>()
        {
            // Callers receive the providers in this list order.
            this._scamProtectionFeatureStateBuilder.Build<CompromisedAccountsStateProvider>(),
            this._scamProtectionFeatureStateBuilder.Build<SystemWatcherStateProvider>(),
            this._scamProtectionFeatureStateBuilder.Build<SafeBrowsingStateProvider>(),
            this._scamProtectionFeatureStateBuilder.Build<CompromisedPhoneStateProvider>(),
            this._scamProtectionFeatureStateBuilder.Build<PasswordSafetyStateProvider>(),
            this._scamProtectionFeatureStateBuilder.Build<DaldarioProtectionExtensionStateProvider>()
        };
    }

    /// <summary>
    /// Specialises the container-backed builder so that Build&lt;T&gt; resolves T with the
    /// protection-level provider given to the constructor.
    /// </summary>
    private sealed class ScamProtectionFeatureStateBuilder : 
      DependencyOverridesBuilder<BaseScamProtectionFeatureStateProvider>
    {
      public ScamProtectionFeatureStateBuilder(
        IProtectionLevelProvider protectionLevelProvider,
        IUnityContainer container)
        : base(container)
      {
        this.SetDependency<IProtectionLevelProvider>(protectionLevelProvider);
      }
    }
}
