/*
 * Works out the state of the reserve license slot from the licensing service and the current
 * product states, and keeps that state up to date. The constructor takes an initial snapshot.
 * Product-state events and license-change events both go to OnLicenseStateChanged. That method
 * rebuilds the snapshot on the UI thread, replaces ReserveCodeState only when the new value
 * differs by content, and then raises ReserveCodeStateChanged. A static table of product and
 * license state pairs, sorted by severity, decides which license state a set of active product
 * states maps to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Extensions;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Licensing;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.UiTasksLogic;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Weak;
using NorveVia.UI.Platform.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;
using KeyType = NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.KeyType;

namespace NorveVia.Kis.UI.Services.License
{
    public class InternalReserveCodeStateProvider
    {
        private readonly IProductLicensing _licenseProvider;
        private readonly ProductStatesProvider _productStatesProvider;
        private readonly LicenseChangedEventsSubscription _licenseEventSubscription;

        /// <summary>
        /// Pairs each product state that matters for a reserve code with the license state reported
        /// for it. The static constructor sorts it once with the most severe license state first,
        /// so the first match found is the most severe match.
        /// </summary>
        private static readonly ProductLicenseStatePair[] ReserveCodeProductStates;

        private static readonly ComponentTracer Trace;
        
        public event EventHandler ReserveCodeStateChanged = Handler.Empty;

        static InternalReserveCodeStateProvider()
        {
            Trace = ComponentTracer.Get("Licensing");

            ProductLicenseStatePair[] arr = new ProductLicenseStatePair[]
            {
                new ProductLicenseStatePair(ProductState.ActiveMajorVersion, LicenseState.Active_ReserveMajorVersion),
                new ProductLicenseStatePair(ProductState.ActiveCurrentVersion, LicenseState.Active_ReserveCurrentVersion),
                new ProductLicenseStatePair(ProductState.ActiveUpgradeableVersion, LicenseState.Active_ReserveUpgradeableVersion),
                new ProductLicenseStatePair(ProductState.ActivePreviousVersion, LicenseState.Active_ReservePreviousVersion),
                new ProductLicenseStatePair(ProductState.DoubledProtection, LicenseState.DoubledProtection)
            };

            // Sorts by descending severity through LicenseStateComparer. GetReserveCodeState
            // relies on this order both for the intersected array and for the FirstOrDefault pick.
            Array.Sort(arr, new LicenseStateComparer());

            ReserveCodeProductStates = arr;
        }

        public InternalReserveCodeStateProvider(IProductLicensing licenseProvider, ProductStatesProvider productStateProvider,
            LicenseChangedEventsSubscription licenseEventSubscription)
        {
            Guard.ArgumentIsNotNull(licenseProvider, nameof(licenseProvider));
            Guard.ArgumentIsNotNull(productStateProvider, nameof(productStateProvider));
            
            _licenseProvider = licenseProvider;
            _productStatesProvider = productStateProvider;
            _licenseEventSubscription = licenseEventSubscription;

            // Both sources of change lead to the same recompute path, OnLicenseStateChanged.
            productStateProvider.ProductStateChanged += (o, a) => OnProductStateChanged();

            _licenseEventSubscription.OnProductLicenseChangedEvent += OnLicenseChanged;

            // The state is computed synchronously here, so ReserveCodeState has a value before any
            // event arrives and before the first UI-thread recompute runs.
            ReserveCodeState = GetReserveCodeState();            
        }

        public ReserveCodeState ReserveCodeState { get; private set; }


        /// <summary>
        /// With a reserve license, the product states are the table entries that are currently
        /// active, kept in table order (Intersect yields the first sequence's order without
        /// duplicates). The license state is that of the most severe active entry, or Stopped if
        /// none is active. Without a reserve license, an active DoubledProtection gives the
        /// DoubledProtection license state. Otherwise the constructor defaults, NoState and
        /// DefaultState, remain.
        /// </summary>
        private ReserveCodeState GetReserveCodeState()
        {
            var state = new ReserveCodeState();

            var info = _licenseProvider.GetPrimaryLicenseInfo(LicenseCell.Reserve);
            Trace.TraceInformation($"Reserve key={info.InvalidReason}");
            if (info.HasLicense())
            {
                state.LicenseProductStates = 
                    ReserveCodeProductStates.Select(p => p.ProductState)
                        .Intersect(_productStatesProvider.ProductStates).ToArray();

                if (state.LicenseProductStates.None())
                    state.LicenseProductStates = new ProductState[1];
                state.ActivationCode = info.KeyInfo.ActivationCode;
                state.ExpirationDate = GetExpirationDate(info);

                // Example: if ActiveCurrentVersion and DoubledProtection are both active,
                // whichever pair's license state sorted first by severity is chosen.
                var matchingProductPair = ReserveCodeProductStates.FirstOrDefault(p =>
                    _productStatesProvider.ProductStates.Contains(p.ProductState)).Optional();

                state.LicenseState = matchingProductPair.LiftToNullable(s => s.LicenseState).GetValueOrDefault(LicenseState.Stopped);
            }
            else if (_productStatesProvider.ProductStates.Contains(ProductState.DoubledProtection))
            {
                state.LicenseState = LicenseState.DoubledProtection;
                state.LicenseProductStates = new[] { ProductState.DefaultState };
            }
            return state;
        }

        private static DateTime GetExpirationDate(CheckInfo info)
        {
            // A key of the default KeyType gets DateTime.MinValue instead of the reported
            // expiration.
            return info.KeyInfo.Type != default(KeyType) ? info.LicenseExpiration : DateTime.MinValue;
        }

        private void OnProductStateChanged()
        {
            Trace.TraceInformation($"{nameof(OnProductStateChanged)} called");           
            OnLicenseStateChanged();
        }
        
        private void OnLicenseStateChanged()
        {
            // Runs asynchronously on the UI thread, so ReserveCodeState is replaced and the event
            // is raised there. The event handlers return before the recompute happens.
            Executers.InUiAsync(() =>
            {
                var reserveCodeState = GetReserveCodeState();
                // Equality is by content (see ReserveCodeState.Equals), so repeated notifications
                // that change nothing raise no event.
                if (ReserveCodeState != null && reserveCodeState.Equals(ReserveCodeState))
                    return;

                ReserveCodeState = reserveCodeState;

                Trace.TraceInformation($"Reserve license state changed to {ReserveCodeState.LicenseState}");

                ReserveCodeStateChanged?.Invoke(this, EventArgs.Empty);
            });
        }


        private void OnLicenseChanged(CheckInfo info, CheckInfo prevInfo)
        {
            Trace.TraceInformation($"{nameof(OnLicenseChanged)} called"); 
            OnLicenseStateChanged();
        }

        private class LicenseStateComparer : IComparer<ProductLicenseStatePair>
        {
            public int Compare(ProductLicenseStatePair x, ProductLicenseStatePair y)
            {
                Guard.ArgumentIsNotNull(x, nameof(x));
                Guard.ArgumentIsNotNull(y, nameof(y));
                // The reversed subtraction gives descending order. With a severity of 1 for x and
                // 3 for y, the result is 2, so y sorts before x.
                return (int)y.LicenseState.ConvertStateToSeverity() - (int)x.LicenseState.ConvertStateToSeverity();
            }
        }

        private class ProductLicenseStatePair
        {
            public ProductLicenseStatePair(ProductState productState, LicenseState licenseState)
            {
                ProductState = productState;
                LicenseState = licenseState;
            }

            public ProductState ProductState { get; }
            public LicenseState LicenseState { get; }
        }

    }
}
