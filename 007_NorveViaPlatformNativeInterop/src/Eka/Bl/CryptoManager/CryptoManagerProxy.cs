/*
 * Exposes a native crypto manager object through the managed ICryptoManager interface by way of
 * BaseProxy. Every interface member here is an explicit implementation whose body throws via
 * NativeObjectCall.Absent(). None of them reads its path, password, size or drive-letter arguments
 * or touches the native object. Any call through ICryptoManager therefore ends in an exception,
 * and a caller gets no list, ResultCode, size or settings from this class.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.HResults;
using NativeLayouts;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager
{
	internal class CryptoManagerProxy : BaseProxy, ICryptoManager
	{
		/// <summary>
		/// Hands the native object pointer and the service locator straight to BaseProxy and keeps
		/// no state of its own; being internal, it can only be built inside this assembly.
		/// </summary>
		internal unsafe CryptoManagerProxy(IObject* @object, IServiceLocator* serviceLocator)
			: base(@object, serviceLocator)
		{
		}

        /// <summary>
        /// Throws instead of returning a list, so a caller that would treat zero crypto disks as
        /// normal still gets an exception rather than an empty IList.
        /// </summary>
        global::System.Collections.Generic.IList<string> ICryptoManager.GetCryptoDiskList() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode ICryptoManager.Create(string path, global::System.Collections.Generic.IList<byte> password, ulong size, bool autoActivation) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode ICryptoManager.Mount(string path, global::System.Collections.Generic.IList<byte> password) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode ICryptoManager.Unmount(string path) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode ICryptoManager.ForceUnmount(string path) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode ICryptoManager.Delete(string path, global::System.Collections.Generic.IList<byte> password) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// The containerFileSize argument is never read; for any input, including zero, the call
        /// throws instead of yielding an estimate.
        /// </summary>
        ulong ICryptoManager.GetApproxMetadataSize(ulong containerFileSize) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        CryptoDiskSettings ICryptoManager.GetSettings(string path) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode ICryptoManager.SetAutoActivation(string path, bool autoActivation) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool ICryptoManager.Rename(string oldPath, string newPath) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool ICryptoManager.ChangePassword(string path, global::System.Collections.Generic.IList<byte> oldPass, global::System.Collections.Generic.IList<byte> newPass) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool ICryptoManager.IsCryptoDisk(string path) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool ICryptoManager.IsVolumeCryptoDisk(char driveLetter) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool ICryptoManager.IsMounted(string path) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        string ICryptoManager.GetCryptoDiskPathByVolume(char driveLetter) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        char ICryptoManager.GetCryptoDiskVolumeByPath(string path) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool ICryptoManager.AddExistingCryptoDisk(string path) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode ICryptoManager.RemoveCryptoDiskInfo(string path) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// Because the body throws, the out parameter is never assigned for the caller; C# accepts
        /// this only because control never returns normally.
        /// </summary>
        ResultCode ICryptoManager.IsLegacyCryptoDisk(string path, global::System.Collections.Generic.IList<byte> password, out bool @out) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode ICryptoManager.ConvertLegacyCryptoDisk(string path, global::System.Collections.Generic.IList<byte> password) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ulong ICryptoManager.CalculateSizeForConvertedDisk(string path) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool ICryptoManager.HasMountedCryptoDisks() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// The isProhibit flag is not read and no prohibition state is stored, so the call throws
        /// without changing what any later call does.
        /// </summary>
        bool ICryptoManager.ProhibitMountCryptoDisks( bool isProhibit) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
