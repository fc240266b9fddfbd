/*
 * Bridges a contacts request for a license to the native licensing requester and relays the
 * outcome to a UI callback. The constructor gets the requester from the licensing factory. Execute
 * remembers the caller's callback and passes itself as the completion handler, so the native side
 * later calls OnPremiumServicesContactsRequestCompleted. That method routes success or failure
 * through Executers.InUiAsync.
 */
using System.Windows.Threading;
using NorveVia.Kis.UI.Services.License;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Core.Eka;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.PremiumServices.Service
{
    public sealed class LicensePremiumServicesContactsRequestCallback : CallbackBase, ILicensePremiumServicesContactsRequestCallback2
    {
        /// <summary>
        /// Holds only the latest callback: a second Execute before completion sends the pending
        /// result to the newer callback.
        /// </summary>
        private IRetrieveContactsCallback? _callbackImplementation;

        private readonly ILicensePremiumServicesContactsRequester _nativeService;
        
        public LicensePremiumServicesContactsRequestCallback(UcpLicensingFactory? licensingServices)
            : base(new ComponentTracerParameters(nameof(LicensePremiumServicesContactsRequestCallback)))
        {
            Guard.ArgumentIsNotNull(licensingServices, null, nameof(licensingServices));
            
            _nativeService = licensingServices.CreateGetLicensePremiumServicesContactsRequester();
        }

        public void Execute(IRetrieveContactsCallback callback, string licenseId)
        {
            Tracer.TraceInformation($"Execute contacts request for {licenseId}");

            _callbackImplementation = callback;

            _nativeService.PerformRequest2(new PremiumServicesContactsRequestParams
            {
                ActivationLicenseId = licenseId
            }, this);
        }

        public bool OnPremiumServicesContactsRequestCompleted(int result, PremiumServicesContactsResult2 contacts)
        {
            Tracer.TraceInformation($"Request completed, result: {result}");

            // Only result 0 counts as success; any other code, negative or positive, ends in
            // OnRetrieveContactsFailed, and the contacts are not passed on.
            switch (result)
            {
                case 0:
                    Executers.InUiAsync(() =>
                        _callbackImplementation!.OnRetrieveContactsDone(contacts));
                    break;
                default:
                    Executers.InUiAsync(() =>
                        _callbackImplementation!.OnRetrieveContactsFailed());
                    break;
            }
            
            return true;
        }
    }
}
