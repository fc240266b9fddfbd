/*
 * Wraps a native object as an ICryptoArchiveSession by handing the object and service locator
 * pointers to BaseProxy. All three interface members (statistics, info and cancel) throw the
 * exception returned by NativeObjectCall.Absent(), so none of them returns a value or reaches the
 * native object.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.FileEncryption
{
    unsafe class CryptoArchiveSessionProxy : BaseProxy, ICryptoArchiveSession
    {
        internal unsafe CryptoArchiveSessionProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        global::NorveVia.Platform.NativeInterop.Eka.FileEncryption.CryptoArchiveStatistics global::NorveVia.Platform.NativeInterop.Eka.FileEncryption.ICryptoArchiveSession.GetStatistics() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.FileEncryption.CryptoArchiveInfo global::NorveVia.Platform.NativeInterop.Eka.FileEncryption.ICryptoArchiveSession.GetInfo() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Cancel never yields true or false. Callers only see the thrown exception.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.FileEncryption.ICryptoArchiveSession.Cancel() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
