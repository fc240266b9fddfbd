/*
 * Bundles account data with the last native result code and a keep-password flag, checking at
 * construction that data is present.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.UcpRegistration.Services
{
	public sealed class DataApplyParameters<T> where T : UcpAccountData
	{
		public DataApplyParameters(T data, UcpResultCode lastErrorCode, bool keepPassword)
		{
			Guard.ArgumentIsNotNull(data);
			CurrentData = data;
			LastErrorCode = lastErrorCode;
			// KeepPassword ends up false whenever the data has no password, even if the caller
			// asked to keep it.
			KeepPassword = keepPassword && data.Password != null;
		}
		public T CurrentData { get; }
		public UcpResultCode LastErrorCode { get; }
		public bool KeepPassword { get; }
	}
}
