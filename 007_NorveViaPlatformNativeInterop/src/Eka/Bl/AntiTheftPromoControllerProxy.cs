/*
 * Exposes a native object as IAntiTheftPromoController via BaseProxy. Both parameterless members
 * throw the exception from NativeObjectCall.Absent(), so DisableAntiTheftPromo changes nothing and
 * IsNeedAntiTheftPromo yields no ResultCode to test.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using NorveVia.Platform.NativeInterop.Common;

    unsafe internal class AntiTheftPromoControllerProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IAntiTheftPromoController
    {
        internal AntiTheftPromoControllerProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IAntiTheftPromoController.DisableAntiTheftPromo() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The check is reported as a ResultCode rather than a bool, but the throw means no code is
        /// produced.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IAntiTheftPromoController.IsNeedAntiTheftPromo() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
