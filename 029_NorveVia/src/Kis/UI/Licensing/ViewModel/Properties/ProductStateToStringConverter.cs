/*
 * Turns a ProductState into a tag string that begins with "#ProdState", and
 * DebugLicensePropertiesProvider joins these tags into its effective state entry. The static table
 * is built once and only read afterwards; it holds the fixed tags, and any state missing from it
 * gets a tag built from the enum's name.
 */
using System.Collections.Generic;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Properties
{
    public static class ProductStateToStringConverter
    {
        /// <summary>
        /// The tags do not always follow the enum names. AllOk maps to "#ProdStateKeyOK",
        /// and TrialExpired maps to "#ProdStateKeyTrialExpired".
        /// </summary>
        private static readonly Dictionary<ProductState, string> ProductStateTags = new Dictionary<ProductState, string>
        {
            { ProductState.AllOk, "#ProdStateKeyOK" },
            { ProductState.ProductIsBeta, "#ProdStateIsBeta" },
            { ProductState.LicenseIsTrial, "#ProdStateKeyTrial" },
            { ProductState.GracePeriod, "#ProdStateKeyGracePeriod" },
            { ProductState.LicenseExpired, "#ProdStateKeyExpired" },
            { ProductState.TrialExpired, "#ProdStateKeyTrialExpired" },
            { ProductState.LicenseBlocked, "#ProdStateKeyBlocked" },
            { ProductState.NoLicense, "#ProdStateNoKey" },
            { ProductState.LicenseInvalid, "#ProdStateKeyInvalid" },
            { ProductState.LicenseLimited, "#ProdStateKeyLimited" },
            { ProductState.SubscriptionUpdateFailed, "#ProdStateKeyUpdateFailed" },
            { ProductState.WaitPreinstalledCodeActivationCritical, "#ProdStatePreinstalledCodeWaitActivationCritical" },
            { ProductState.SubscriptionSuspended, "#ProdStateKeySuspended" },
            { ProductState.WaitPreinstalledCodeActivationInfo, "#ProdStatePreinstalledCodeWaitActivationInfo" },
            { ProductState.PreinstalledCodeIsAvailable, "#ProdStateKeyPreinstalledCode" }
        };

        /// <summary>
        /// Fallback example: a value not in the table is formatted by enum ToString, so an
        /// undefined numeric value such as (ProductState)99 becomes "#ProdState99", while
        /// GracePeriod is found in the table and gives "#ProdStateKeyGracePeriod".
        /// </summary>
        public static string ToString(ProductState state) => ProductStateTags.ContainsKey(state) ? ProductStateTags[state] : $"#ProdState{state}";
    }
}
