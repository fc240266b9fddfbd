/*
 * A feature whose visibility and installed state come from delegates supplied by the caller, while
 * the rest of its state is inherited from BaseBlControlledFeature. The visibility delegate also
 * receives RaiseStateChanged, so it can tell subscribers about a later change. Both delegates run
 * under the base class's Locker, and every license check is traced.
 */
using System;
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.ProductFeatures.Details
{
  internal sealed class BlControlledExFeature : BaseBlControlledFeature
  {
    /// <summary>
    /// The second argument passed in is this feature's RaiseStateChanged, a callback for signalling
    /// visibility changes.
    /// </summary>
    private readonly Func<IProductFeature, Action, bool> _isVisible;
    private readonly Func<IProductFeature, bool> _isNotInstalled;

    [UsedImplicitly]
    public BlControlledExFeature(IComponentStatusProvider componentStatusProvider, ProductType productType, FeatureId featureId, string blId,
      Func<IProductFeature, Action, bool> isVisible, Func<IProductFeature, bool> isNotInstalled)
      : base(componentStatusProvider, productType, featureId, blId)
    {
      // Null delegates are rejected here, so both getters can call them without checks.
      Guard.ArgumentIsNotNull(isVisible);
      Guard.ArgumentIsNotNull(isNotInstalled);

      _isVisible = isVisible;
      _isNotInstalled = isNotInstalled;
    }

    public override bool IsVisible
    {
      get
      {
        // Runs the delegate under the shared Locker, serialised with other locked state access in
        // the base class.
        lock (Locker)
          return _isVisible(this, RaiseStateChanged);
      }
    }

    public override bool NotInstalled
    {
      get
      {
        lock (Locker)
          return _isNotInstalled(this);
      }
    }

    public override bool IsBlockedByLicense(bool checkWsc = true)
    {
      var result = base.IsBlockedByLicense(checkWsc);
      // Records both the checkWsc flag and the outcome, so different calls can be told apart in
      // the trace.
      Tracer.TraceInformation($"{GetType().Name} ({Id}): IsBlockedByLicense(checkWsc:{checkWsc}) => {result}");
      return result;
    }
  }
}
