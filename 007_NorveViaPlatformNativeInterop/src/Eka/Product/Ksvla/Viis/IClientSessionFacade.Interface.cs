/*
 * Interop session contract. It offers a domain check and two calls that return a login and
 * password bytes, the second one using admin credentials.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis
{
	using global::NorveVia.Platform.NativeInterop.Details;
	using global::System.Collections.Generic;
	using global::System.Runtime.InteropServices;

	[Interface(Id = 603592388)]
	public interface IClientSessionFacade : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsInDomain();

		/// <summary>
		/// The password comes back as a byte list, while the login comes back as a string.
		/// </summary>
		ResultCode GetAccountCredentials(out string login, out IList<byte> password);

		ResultCode GetAccountCredentialsWithAdminCredentials(string adminLogin, string adminPassword, out string login, out IList<byte> password);
	}
}
