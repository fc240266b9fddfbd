/*
 * Presents a native object as IFileEncryptionFacade, with construction delegated to BaseProxy.
 * Each of the four interface members, from status queries to container creation, throws what
 * NativeObjectCall.Absent() returns. Callers therefore get an exception instead of a status,
 * statistic or result code.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.FileEncryption
{
    unsafe class FileEncryptionFacadeProxy : BaseProxy, IFileEncryptionFacade
    {
        internal unsafe FileEncryptionFacadeProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        uint global::NorveVia.Platform.NativeInterop.Eka.FileEncryption.IFileEncryptionFacade.GetEncryptionStatus() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The device instance id is not read. The same holds for the id passed to
        /// GetRemovableEncryptionStatistic.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.FileEncryption.RemovableEncryptionStatus global::NorveVia.Platform.NativeInterop.Eka.FileEncryption.IFileEncryptionFacade.GetRemovableEncryptionStatus(string @deviceInstanceId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Because the body throws, the out session is never handed back. The user name, password,
        /// path list and destination are left untouched.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.FileEncryption.IFileEncryptionFacade.CreateCryptoContainer(string @username, string @encryptedPassword, global::System.Collections.Generic.IList<string> @pathList, string @destinationPath, out global::NorveVia.Platform.NativeInterop.Eka.FileEncryption.ICryptoArchiveSession @cryptoArhiveSession) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.FileEncryption.RemovableEncryptionStatistic global::NorveVia.Platform.NativeInterop.Eka.FileEncryption.IFileEncryptionFacade.GetRemovableEncryptionStatistic(string @deviceInstanceId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
