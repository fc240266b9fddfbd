/*
 * Creates licensing requesters and a sharing license provider, each from the IUcpClient passed as
 * agent. The nine creators returning an IRequester name it by fully qualified namespace.
 * CommercialLicenses, DeanonymizeUser and FreeLicense each declare an IRequester, so a bare name
 * would be ambiguous with these using directives. The creators ending in 2, and the later ones,
 * return interfaces declared directly in the Licensing namespace. Those take typed params and
 * dedicated callbacks such as ICommercialLicenseRequestCallback.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.CommercialLicenses;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.DeanonymizeUser;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.FreeLicense;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.LicenseActivationCode;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SaasLicenses;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialAvailability;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialLicense;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.UserLicenseSignedBinding;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {
    [Interface(Id = 0x4F1080AF)]
    public interface IUcpLicensingFactory : IUnknownInterface, IDisposable {
        /// <summary>
        /// Returns the CommercialLicenses requester, whose PerformRequest takes RequestData and
        /// that namespace's IRequestCallback and returns the controller.
        /// </summary>
        NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.CommercialLicenses.IRequester CreateCommercialLicensesRequester(NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IUcpClient agent);

        NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialLicense.IRequester CreateTrialLicenseRequester(NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IUcpClient agent);

        NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.FreeLicense.IRequester CreateFreeLicenseRequester(NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IUcpClient agent);

        NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.UserLicenseSignedBinding.IRequester CreateUserLicenseSignedBindingRequester(NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IUcpClient agent);

        NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SaasLicenses.IRequester CreateSaasLicensesRequester(NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IUcpClient agent);

        NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.LicenseActivationCode.IRequester CreateLicenseActivationCodeRequester(NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IUcpClient agent);

        NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialAvailability.IRequester CreateTrialAvailabilityRequester(NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IUcpClient agent);

        /// <summary>
        /// This requester's PerformRequest returns a ResultCode and gives the controller through an
        /// out parameter. The other IRequester forms shown here return the controller directly.
        /// </summary>
        NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.AddLicenseByActivationCode.IRequester CreateAddLicenseByActivationCodeRequester(NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IUcpClient agent);

        /// <summary>
        /// The DeanonymizeUser requester offers PerformRequest and PerformRequest2, which differ
        /// only in taking RequestData or RequestData2.
        /// </summary>
        NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.DeanonymizeUser.IRequester CreateDeanonymizeUserRequester(NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IUcpClient agent);

        /// <summary>
        /// ICommercialLicenseRequester takes CommercialLicenseParams and an
        /// ICommercialLicenseRequestCallback instead of the namespaced RequestData and
        /// IRequestCallback.
        /// </summary>
        ICommercialLicenseRequester CreateCommercialLicensesRequester2(NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IUcpClient agent);
        
        /// <summary>
        /// ITrialLicenseRequester returns a ResultCode with the controller as out value, and its
        /// callback answers with a ResultCode too.
        /// </summary>
        ITrialLicenseRequester CreateTrialLicenseRequester2(NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IUcpClient agent);
        
        /// <summary>
        /// IFreeLicenseRequester can start with or without FreeLicenseRequestData.
        /// </summary>
        IFreeLicenseRequester CreateFreeLicenseRequester2(NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IUcpClient agent);

        IDaldarioAvailabilityRequester CreateDaldarioAvailabilityRequester(NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IUcpClient agent);

        IUserLicenseSignedBindingRequester CreateUserLicenseSignedBindingRequester2(NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IUcpClient agent);

        /// <summary>
        /// IAddLicenseByActivationCodeRequester also has an overload that returns the controller
        /// directly.
        /// </summary>
        IAddLicenseByActivationCodeRequester CreateAddLicenseByActivationCodeRequester2(NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IUcpClient agent);

        IGetLicenseByActivationCodeRequester CreateGetLicenseByActivationCodeRequester(NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IUcpClient agent);

        ILicenseInfoForVpnRequester CreateLicenseInfoForVpnRequester(NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IUcpClient agent);

        ILicensePremiumServicesContactsRequester CreateGetLicensePremiumServicesContactsRequester(NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IUcpClient agent);

        NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense.ISharingLicenseProvider CreateSharingLicenseProvider(NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IUcpClient agent);
    }
}
