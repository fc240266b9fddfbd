/*
 * Extends IUcpLicensingFactory with two creators that build the add and get activation-code
 * requesters from an IUcpClient, and it declares the same Id as IUcpLicensingFactory.
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
	[Interface(Id = 0x4F1080AF)]
	public interface ICodeActivationRequesterFactory : IUcpLicensingFactory
    {
		IAddLicenseByActivationCodeRequester CreateCodeActivationRequester(Facade.IUcpClient agent);

		IGetLicenseByActivationCodeRequester CreateGetCodeActivationRequester(Facade.IUcpClient agent);
	}
}
