/*
 * A plain BL-controlled feature that keeps all of the base class's behaviour and only adds a trace
 * of each IsBlockedByLicense call. It records the checkWsc argument and the result on the
 * "Features" tracer.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.Services.ProductFeatures.Details
{
  internal sealed class BlControlledFeature : BaseBlControlledFeature
  {
    public BlControlledFeature(IComponentStatusProvider componentStatusProvider, ProductType productType, FeatureId featureId, string blId)
      : base(componentStatusProvider, productType, featureId, blId)
    {
    }

    public override bool IsBlockedByLicense(bool checkWsc = true)
    {
      // The base class decides the result; this override only logs it.
      var result = base.IsBlockedByLicense(checkWsc);
      Tracer.TraceInformation($"{GetType().Name} ({Id}): IsBlockedByLicense(checkWsc:{checkWsc}) => {result}");
      return result;
    }
  }
}
