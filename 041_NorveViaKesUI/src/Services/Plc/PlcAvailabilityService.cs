/*
 * Reports PLC availability as a constant false; the constructor only null-checks and stores the
 * product feature provider, which IsAvailable does not read.
 */
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Services.Plc
{
    public sealed class PlcAvailabilityService : IPlcAvailabilityService
    {
        private readonly IProductFeatureProvider _productFeatureProvider;

        public PlcAvailabilityService(
            [NotNull] IProductFeatureProvider productFeatureProvider)
        {
            _productFeatureProvider = productFeatureProvider.EnsureArgumentIsNotNull(nameof(productFeatureProvider));
        }

        public bool IsAvailable => false;
    }
}
