/*
 * Receives a masked e-mail string from GetMaskedEmail or GetMaskedEmailByCode, or an int code
 * through OnFailure.
 */
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
	[Interface(Id = 0x6C52D244)]
	public interface IUcpAccountMaskedEmailCallback : IUnknownInterface
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnResult(string maskedEmail);

		[return: MarshalAs(UnmanagedType.U1)]
		bool OnFailure(int result);
	}
}
