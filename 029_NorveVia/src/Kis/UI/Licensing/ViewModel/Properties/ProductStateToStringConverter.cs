using System.Collections.Generic;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Properties
{
    /// <summary>
    /// Maps product states to resource tag strings, used for the debug "actual effective state"
    /// row.
    /// </summary>
    public static class ProductStateToStringConverter
    {
        /// <summary>
        /// The tags do not always follow the enum names. ProductStateOk maps to "#ProdStateKeyOK",
        /// and ProductStateTrialKeyExpired maps to "#ProdStateKeyTrialExpired".
        /// </summary>
        private static readonly Dictionary<ProductState, string> ProductStateTags = new Dictionary<ProductState, string>
        {
            { ProductState.ProductStateOk, "#ProdStateKeyOK" },
            { ProductState.ProductStateIsBeta, "#ProdStateIsBeta" },
            { ProductState.ProductStateKeyTrial, "#ProdStateKeyTrial" },
            { ProductState.ProductStateKeyGracePeriod, "#ProdStateKeyGracePeriod" },
            { ProductState.ProductStateKeyExpired, "#ProdStateKeyExpired" },
            { ProductState.ProductStateTrialKeyExpired, "#ProdStateKeyTrialExpired" },
            { ProductState.ProductStateKeyBlocked, "#ProdStateKeyBlocked" },
            { ProductState.ProductStateNoKey, "#ProdStateNoKey" },
            { ProductState.ProductStateKeyInvalid, "#ProdStateKeyInvalid" },
            { ProductState.ProductStateKeyLimited, "#ProdStateKeyLimited" },
            { ProductState.ProductStateKeyUpdateFailed, "#ProdStateKeyUpdateFailed" },
            { ProductState.ProductStatePreinstalledCodeWaitActivationCritical, "#ProdStatePreinstalledCodeWaitActivationCritical" },
            { ProductState.ProductStateKeySuspended, "#ProdStateKeySuspended" },
            { ProductState.ProductStatePreinstalledCodeWaitActivationInfo, "#ProdStatePreinstalledCodeWaitActivationInfo" },
            { ProductState.ProductStatePreinstalledCode, "#ProdStateKeyPreinstalledCode" }
        };

        /// <summary>
        /// A state missing from the table falls back to "#ProdState" plus the enum's ToString text.
        /// For a value with no defined name, that text is the number itself.
        /// </summary>
        public static string ToString(ProductState state) => ProductStateTags.ContainsKey(state) ? ProductStateTags[state] : $"#ProdState{state}";
    }
}
