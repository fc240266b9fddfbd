/*
 * Native-facing callback that receives the outcome of a deanonymization request and forwards it to
 * an IDeanonymizationController. Failure and success are forwarded differently. A failure code is
 * logged and passed on synchronously on the thread that made the call. A success is logged and
 * then queued to the UI thread, so the controller handles it after this method has returned. Both
 * methods return true to the caller.
 */
using NorveVia.Ksde.UI.Log;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Eka;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm.Contracts.Executing;
using NorveVia.UI.Framework.Registration.Attributes;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Unity.Eka;
using NorveVia.UI.Framework.Unity.Threading;
using System.Windows.Threading;

namespace NorveVia.Ksde.UI.Ucp.Service.Deanonymization
{
    /// <summary>
    /// Обратный вызов для деанонимизации.
    /// </summary>
    [TransientScopedInUi]
    [ExportType(typeof(IDeanonymizationResultCallback))]
    [ExportType(typeof(IUnknownInterface))]
    public sealed class DeanonymizationNativeCallback : CallbackBase, IDeanonymizationResultCallback, IUnknownInterface
    {
        public DeanonymizationNativeCallback(IDeanonymizationController deanonymizationController) : base(ComponentTracer.Get(TraceComponents.Deanonymization))
        {
            Guard.ArgumentIsNotNull(deanonymizationController);
            _deanonymizationController = deanonymizationController;
        }

        /// <summary>
        /// The numeric result is logged and passed through unchanged.
        /// </summary>
        public bool DeanonymizationFail(int result)
        {
            Tracer.TraceError($"Deanonymization failed with code = {result}");
            _deanonymizationController.OnDeanonymizationFailed(result);
            return true;
        }

        public bool DeanonymizationSuccess(string accountName)
        {
            // A null account name is rejected before anything is logged or dispatched.
            Guard.ArgumentIsNotNull(accountName);
            Tracer.TraceInformation("Deanonymization succeeded");
            // InUiAsync queues the work, so the controller runs later on the UI thread, not inside
            // this call.
            Executers.InUiAsync(() => _deanonymizationController.OnDeanonymizationSuccess(accountName));
            return true;
        }

        private readonly IDeanonymizationController _deanonymizationController;
    }
}
