/*
 * Keeps a cached snapshot of base product information from an ICompatibleBaseProductController and
 * answers whether a given product type is bundled. The constructor subscribes to
 * installation-state changes and loads the first snapshot under the same lock. Each later change
 * is handed to PushTask, which queries the info again and then raises InstallationStateChanged.
 * IsZennonixBundled only reads the cached field, so after a failed query it reports false until an
 * update succeeds.
 */
using System;
using System.Threading;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Services;
using KlProduct = NorveVia.Platform.NativeInterop.Eka.Bl.KlProduct;

namespace NorveVia.Ksde.UI.Services.CompatibleBaseProductController
{
    public sealed class CompatibleBaseProductControllerWrapper : BaseLogic
    {
        /// <summary>
        /// Raised only after a refresh caused by an installation-state change, not for the initial
        /// load in the constructor.
        /// </summary>
        public event EventHandler InstallationStateChanged = EmptyDelegate.For<EventHandler>();

        public CompatibleBaseProductControllerWrapper(ICompatibleBaseProductController compatibleBaseProductController,
            CompatibleBaseProductEventsSubscription compatibleBaseProductEventsSubscription)
        {
            _compatibleBaseProductController = Guard.EnsureArgumentIsNotNull(compatibleBaseProductController,
                "compatibleBaseProductController");
            _compatibleBaseProductEventsSubscription = Guard.EnsureArgumentIsNotNull(
                compatibleBaseProductEventsSubscription, "compatibleBaseProductEventsSubscription");

            // Holding _updateSync while subscribing makes an event-driven UpdateProductInfo on
            // another thread wait until the initial load below finishes; the nested lock inside
            // UpdateProductInfo is re-entry by the same thread, which C# lock permits.
            lock (_updateSync)
            {
                SubscribeOnInstallationStateChanged(compatibleBaseProductEventsSubscription);
                UpdateProductInfo();
            }
        }

        public bool IsZennonixBundled()
        {
            return IsProductTypeBundled(Constants.ZennonixProductNameFromReg);
        }

        #region SubscribeOnEvents

        void SubscribeOnInstallationStateChanged(
            CompatibleBaseProductEventsSubscription compatibleBaseProductEventsSubscription)
        {
            // The handler is wrapped by WeakEventHandler.Wrap along with a callback that removes
            // the wrapped delegate from this same event, so the wrapper can detach itself.
            compatibleBaseProductEventsSubscription.OnInstallationStateChangedEvent +=
                WeakEventHandler.Wrap<CompatibleBaseProductEvents.OnInstallationStateChangedHandler>(
                    OnInstallationStateChanged,
                    eventHandler => compatibleBaseProductEventsSubscription.OnInstallationStateChangedEvent -=
                        eventHandler);
        }

        /// <summary>
        /// The reported state is not used; the full product info is queried again instead.
        /// </summary>
        void OnInstallationStateChanged(KlProduct.State state)
        {
            PushTask(() =>
            {
                Tracer.TraceInformation("Received the OnInstallationStateChangedHandler event");
                UpdateProductInfo();
                InstallationStateChanged?.Invoke(this, EventArgs.Empty);
            }, CancellationToken.None);
        }
        #endregion

        /// <summary>
        /// Updates the base product information.
        /// </summary>
        void UpdateProductInfo()
        {
            lock (_updateSync)
            {
                var productInfo = new BaseProductInfo();
                var result = _compatibleBaseProductController.GetInfo(ref productInfo);
                // Any nonzero status counts as failure and sets the cache to null, so readers do
                // not go on using an older snapshot after a failed query.
                if (result != 0)
                {
                    Tracer.TraceInformation($"Can not update product information. The query returned the {result}");
                    _productInfo = null;
                    return;
                }

                Tracer.TraceInformation($"Successfully update a product info. {productInfo.Dump()}");
                _productInfo = productInfo;
            }
        }

        bool IsProductTypeBundled(string expectedProductType)
        {
            // The field is read once into a local without taking the lock, so the null check and
            // the match below see the same snapshot even if an update replaces it meanwhile.
            var productInfo = _productInfo;
            if (productInfo == null)
            {
                Tracer.TraceInformation("Can not get a BaseProductInfo. Can not calculate bundled products");
                return false;
            }

            if (string.IsNullOrEmpty(productInfo.ProductType))
            {
                Tracer.TraceInformation("Product list is not initialized or empty. Can't calculate bundled products");
                return false;
            }

            // Case-insensitive substring match with invariant culture: a ProductType of "abc XYZ"
            // matches an expected "xyz".
            return productInfo.ProductType.Contains(expectedProductType,
                StringComparison.InvariantCultureIgnoreCase);
        }

        readonly object _updateSync = new object();
        BaseProductInfo _productInfo;

        readonly ICompatibleBaseProductController _compatibleBaseProductController;
        readonly CompatibleBaseProductEventsSubscription _compatibleBaseProductEventsSubscription;
    }
}
