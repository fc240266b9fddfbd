using NorveVia.Platform.NativeInterop.Details;
using NorveVia.NativeInterop.SEH;
using eka;
using bl;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// A proxy exposing the native wireless access limitation status through BaseProxy.
    /// </summary>
    internal class WlanAccessLimitationStatusProxy : BaseProxy, IWlanAccessLimitationStatus
    {
        internal unsafe WlanAccessLimitationStatusProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator) { }
    }
}
