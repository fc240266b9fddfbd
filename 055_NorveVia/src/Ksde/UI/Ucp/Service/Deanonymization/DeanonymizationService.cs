/*
 * Starts deanonymization through the UCP facade and reports whether it is needed. The result comes
 * back through an IDeanonymizationResultCallback, not through the return value. A caller may pass
 * its own callback. Otherwise DeanonymizationCallbackFactory builds one that reports to the
 * controller injected here.
 */
using NorveVia.Ksde.UI.Log;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.Ucp.Service.Deanonymization
{
    public sealed class DeanonymizationService
    {
        public DeanonymizationService(IUcpFacade ucpFacade, IDeanonymizationController deanonymizationController, UcpService ucpService, DeanonymizationCallbackFactory deanonymizationCallbackFactory)
        {
            Guard.ArgumentIsNotNull(ucpFacade);
            Guard.ArgumentIsNotNull(deanonymizationController);
            Guard.ArgumentIsNotNull(ucpService);
            Guard.ArgumentIsNotNull(deanonymizationCallbackFactory);

            _ucpFacade = ucpFacade;
            _ucpService = ucpService;
            _deanonymizationController = deanonymizationController;
            _deanonymizationCallbakFactory = deanonymizationCallbackFactory;
        }

        /// <summary>
        /// Required exactly when UcpService reports an anonymous license.
        /// </summary>
        public bool IsDeanonymizationRequired => _ucpService.IsAnonymousLicense;

        public void Deanonymize(string uisToken, IDeanonymizationResultCallback? callback = null)
        {
            Guard.ArgumentIsNotNull(uisToken);
            Tracer.TraceInformation("Deanonymization is requested");

            // A callback passed by the caller takes precedence; the factory is used only when none
            // is given.
            IDeanonymizationResultCallback deanonymizationResultCallback = callback ?? _deanonymizationCallbakFactory.CreateDeanonymizationCallback(_deanonymizationController);
            ResultCode resultCode = _ucpFacade.ProcessDeanonymization(uisToken, deanonymizationResultCallback);

            // Only the start of the call is checked here; a non-sOk code is asserted and no
            // exception is thrown from this method.
            Guard.Assert(resultCode == ResultCode.sOk, $"ProcessDeanonymization call failed with code = {resultCode}");
        }

        private readonly IUcpFacade _ucpFacade;
        private readonly IDeanonymizationController _deanonymizationController;
        private readonly UcpService _ucpService;
        private readonly DeanonymizationCallbackFactory _deanonymizationCallbakFactory;
        /// <summary>
        /// Logs under the Deanonymization component, like DeanonymizationNativeCallback.
        /// </summary>
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.Deanonymization);
    }
}
