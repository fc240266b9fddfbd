/*
 * Session completion callback: success carries a UserAuthentication and failure an int result
 * code, and each answers with a one-byte bool.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
	[Interface(Id = 1206959028u)]
	public interface ISessionCompleteCallback : IUnknownInterface
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnSuccess(UserAuthentication authentication);

		[return: MarshalAs(UnmanagedType.U1)]
		bool OnError(int resultCode);
	}
}
