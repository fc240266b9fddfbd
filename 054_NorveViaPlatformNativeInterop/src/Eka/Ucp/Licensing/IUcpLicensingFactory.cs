/*
 * Factory that builds licensing requesters from an IUcpClient passed as agent, with one creator
 * for each request kind. The creators fall into two families of nine. The first nine return
 * IRequester types nested in Licensing sub-namespaces, and the next nine return the requester
 * interfaces declared in this namespace, each of which takes a callback interface. The last
 * creator builds a sharing license provider.
 */
using System;
using System.Runtime;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
    [Interface(Id = 0x4F1080AF)]
    public interface IUcpLicensingFactory : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// This starts the nested family, where each return type is the IRequester of a Licensing
        /// sub-namespace named after the request.
        /// </summary>
        Licensing.CommercialLicenses.IRequester CreateCommercialLicensesRequester(IUcpClient agent);

        Licensing.TrialLicense.IRequester CreateTrialLicenseRequester(IUcpClient agent);

        Licensing.FreeLicense.IRequester CreateFreeLicenseRequester(IUcpClient agent);

        Licensing.UserLicenseSignedBinding.IRequester CreateUserLicenseSignedBindingRequester(IUcpClient agent);

        Licensing.SaasLicenses.IRequester CreateSaasLicensesRequester(IUcpClient agent);

        Licensing.LicenseActivationCode.IRequester CreateLicenseActivationCodeRequester(IUcpClient agent);

        Licensing.TrialAvailability.IRequester CreateTrialAvailabilityRequester(IUcpClient agent);

        Licensing.AddLicenseByActivationCode.IRequester CreateAddLicenseByActivationCodeRequester(IUcpClient agent);

        Licensing.DeanonymizeUser.IRequester CreateDeanonymizeUserRequester(IUcpClient agent);

        /// <summary>
        /// This starts the family declared in this namespace. The 2 suffix keeps these creators
        /// apart from the same-named ones above, because C# cannot overload a method by its return
        /// type alone.
        /// </summary>
        ICommercialLicenseRequester CreateCommercialLicensesRequester2(IUcpClient agent);

        ITrialLicenseRequester CreateTrialLicenseRequester2(IUcpClient agent);

        IFreeLicenseRequester CreateFreeLicenseRequester2(IUcpClient agent);

        IDaldarioAvailabilityRequester CreateDaldarioAvailabilityRequester(IUcpClient agent);

        IUserLicenseSignedBindingRequester CreateUserLicenseSignedBindingRequester2(IUcpClient agent);

        IAddLicenseByActivationCodeRequester CreateAddLicenseByActivationCodeRequester2(IUcpClient agent);

        IGetLicenseByActivationCodeRequester CreateGetLicenseByActivationCodeRequester(IUcpClient agent);

        ILicenseInfoForVpnRequester CreateLicenseInfoForVpnRequester(IUcpClient agent);

        ILicensePremiumServicesContactsRequester CreateGetLicensePremiumServicesContactsRequester(IUcpClient agent);

        /// <summary>
        /// This is the only creator that returns a provider rather than a requester.
        /// </summary>
        Licensing.SharingLicense.ISharingLicenseProvider CreateSharingLicenseProvider(IUcpClient agent);
    }
}
