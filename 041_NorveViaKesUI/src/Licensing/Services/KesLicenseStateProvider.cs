using System;
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Licensing.Services
{
    /// <summary>
    /// The product's licence state: read from the licensing service on each request, and reported
    /// through <see cref="Changed"/> each time the product reports a new state.
    /// </summary>
    public sealed class KesLicenseStateProvider
    {
        private readonly IProductLicensing _productLicensing;

        public KesLicenseStateProvider(IProductLicensing productLicensing, LicenseStateEventsSubscription licenseStateEvents)
        {
            _productLicensing = Guard.EnsureArgumentIsNotNull(productLicensing);
            Guard.EnsureArgumentIsNotNull(licenseStateEvents).OnChangeEvent += OnLicenseStateChanged;
        }

        /// <summary>
        /// Raised on the thread that delivers the native event.
        /// </summary>
        public event EventHandler<DataEventArgs<CheckLicensesResult>> Changed;

        /// <summary>
        /// True when the active primary licence is a tier 1 licence.
        /// </summary>
        public bool IsTier1 => GetLicenseState().PrimaryLicenseInstanceInfo.ActiveLicenseCheckInfo.IsTier1();

        public CheckLicensesInfo GetLicenseState()
        {
            var checkLicensesInfo = new CheckLicensesInfo();
            _productLicensing.GetLicensesInfo(ref checkLicensesInfo);
            return checkLicensesInfo;
        }

        private void OnLicenseStateChanged(CheckLicensesResult checkLicensesResult)
        {
            Changed?.Invoke(this, new DataEventArgs<CheckLicensesResult>(checkLicensesResult));
        }
    }
}
