/*
 * Declares managed interfaces for native licensing services, each extending IUnknownInterface, so
 * code can start license requests on native requesters and get back a handle for each one. Every
 * request method has the same shape: plain inputs, then a raw pointer to a native callback object,
 * then an out ICancellable. Because each method returns void, anything a request produces besides
 * that handle has to reach the caller through the callback. Most operations are declared twice:
 * once as IRequester in a per-feature namespace, and once as a flat I…Requester in the Licensing
 * namespace, with matching inputs but distinct callback pointer types.
 */
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.DeanonymizeUser;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.License;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.LicenseActivationCode;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SaasLicenses;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialAvailability;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialLicense;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.UserLicense;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.UserLicenseSignedBinding;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.FreeLicense;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.CommercialLicenses;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.AddLicenseByActivationCode;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.GetLicenseByActivationCode;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.LicenseInfoForVpn;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.LicensePremiumServicesContacts;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.CommercialLicenses
{
}

// namespace norvevia::platform::native_interop::eka::ucp::licensing::commercial_licenses.
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.CommercialLicenses
{
	/// <summary>
	/// Five request variants that all take the same commercial_licenses callback type. Request,
	/// RequestAndRebindCurrentLicense and LogoutAndRequest take userAccount and licenseKey.
	/// RequestForActiveAccount takes only the key. RequestAndRebindCurrentLicenseForActiveAccount
	/// adds a key array with its length. ICommercialLicenseRequester in the Licensing namespace
	/// declares the same five methods with its own callback type.
	/// </summary>
	public interface IRequester : IUnknownInterface
	{
		/// <summary>
		/// Counted pair: each AddRef a caller makes on an object needs one matching Release on that
		/// same object, and both report the count as a long.
		/// </summary>
		unsafe long AddRef();
		unsafe long Release();
		/// <summary>
		/// The callback is a raw native pointer, and its ccond annotation marks it as not optional,
		/// so a null pointer is outside the declared contract. value receives the ICancellable for
		/// this one call.
		/// </summary>
		unsafe void Request(string userAccount, string licenseKey, ucp.licensing.commercial_licenses.IRequestCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::commercial_licenses::IRequestCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
		/// <summary>
		/// Takes exactly the same inputs as Request, so only the method name selects which native
		/// operation runs.
		/// </summary>
		unsafe void RequestAndRebindCurrentLicense(string userAccount, string licenseKey, ucp.licensing.commercial_licenses.IRequestCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::commercial_licenses::IRequestCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
		unsafe void RequestForActiveAccount(string licenseKey/*ccond:count*/, ucp.licensing.commercial_licenses.IRequestCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::commercial_licenses::IRequestCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
		/// <summary>
		/// validLicenseKey is annotated as a native array of string views, and
		/// validLicenseKeyLength as a std::size_t that is passed here as a separate uint. Nothing
		/// in the signature ties the length to the array's Length, so callers keep them in step: a
		/// three-key array goes with 3. This is the only method here where an array sits between
		/// the key and the callback.
		/// </summary>
		unsafe void RequestAndRebindCurrentLicenseForActiveAccount(string licenseKey/*ccond:count*/, string[] validLicenseKey/*ctype:key?::std::basic_string_view<char>[]*//*ccond:!optional && !output && !result && !managed*/, uint validLicenseKeyLength/*ctype:key?::std::size_t*//*ccond:optional && output && !result && managed && ucp::licensing::commercial_licenses::IRequester.RequestAndRebindCurrentLicenseForActiveAccount.validLicenseKey.isInputParameter*/, ucp.licensing.commercial_licenses.IRequestCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::commercial_licenses::IRequestCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
		/// <summary>
		/// Has the same parameter list as Request and RequestAndRebindCurrentLicense, so replacing
		/// one call with another compiles without complaint. Check the method name when editing
		/// call sites.
		/// </summary>
		unsafe void LogoutAndRequest(string userAccount, string licenseKey, ucp.licensing.commercial_licenses.IRequestCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::commercial_licenses::IRequestCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
	}
}
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialLicense
{
}

// namespace norvevia::platform::native_interop::eka::ucp::licensing::trial_license.
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialLicense
{
	/// <summary>
	/// Argument order is licenseName first, then userAccount. That is the reverse of the commercial
	/// Request, where userAccount comes first. Both are strings, so a swapped call still compiles.
	/// </summary>
	public interface IRequester : IUnknownInterface
	{
		unsafe long AddRef();
		unsafe long Release();
		unsafe void Request(string licenseName, string userAccount, ucp.licensing.trial_license.IRequestCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::trial_license::IRequestCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
	}
}
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.FreeLicense
{
}

// namespace norvevia::platform::native_interop::eka::ucp::licensing::free_license.
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.FreeLicense
{
	/// <summary>
	/// Request and Downgrade take identical arguments and the same free_license callback type, so
	/// the method chosen is the only thing that tells the two operations apart.
	/// </summary>
	public interface IRequester : IUnknownInterface
	{
		unsafe long AddRef();
		unsafe long Release();
		unsafe void Request(string licenseName, string userAccount, ucp.licensing.free_license.IRequestCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::free_license::IRequestCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
		unsafe void Downgrade(string licenseName, string userAccount/*ccond:count*/, ucp.licensing.free_license.IRequestCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::free_license::IRequestCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
	}
}
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.UserLicenseSignedBinding
{
}

// namespace norvevia::platform::native_interop::eka::ucp::licensing::user_license_signed_binding.
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.UserLicenseSignedBinding
{
	/// <summary>
	/// licenseId is a ulong here, as in ISharingLicenseProvider.IssueShareLicenseToken.
	/// ILicensePremiumServicesContactsRequester takes its licenseId as a string instead.
	/// </summary>
	public interface IRequester : IUnknownInterface
	{
		unsafe long AddRef();
		unsafe long Release();
		unsafe void Request(ulong licenseId, string signedBinding, ucp.licensing.user_license_signed_binding.IRequestCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::user_license_signed_binding::IRequestCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
	}
}
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SaasLicenses
{
}

// namespace norvevia::platform::native_interop::eka::ucp::licensing::saas_licenses.
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SaasLicenses
{
	/// <summary>
	/// Takes no inputs besides the callback. TrialAvailability.IRequester and
	/// IDaldarioAvailabilityRequester have the same shape.
	/// </summary>
	public interface IRequester : IUnknownInterface
	{
		unsafe long AddRef();
		unsafe long Release();
		unsafe void Request(ucp.licensing.saas_licenses.IRequestCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::saas_licenses::IRequestCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
	}
}
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.LicenseActivationCode
{
}

// namespace norvevia::platform::native_interop::eka::ucp::licensing::license_activation_code.
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.LicenseActivationCode
{
	/// <summary>
	/// Takes only activationCode. IGetLicenseByActivationCodeRequester has the same inputs with a
	/// different callback type.
	/// </summary>
	public interface IRequester : IUnknownInterface
	{
		unsafe long AddRef();
		unsafe long Release();
		unsafe void Request(string activationCode, ucp.licensing.license_activation_code.IRequestCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::license_activation_code::IRequestCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
	}
}
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialAvailability
{
}

// namespace norvevia::platform::native_interop::eka::ucp::licensing::trial_availability.
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialAvailability
{
	/// <summary>
	/// Like SaasLicenses.IRequester, the callback pointer and the out handle are the whole call.
	/// </summary>
	public interface IRequester : IUnknownInterface
	{
		unsafe long AddRef();
		unsafe long Release();
		unsafe void Request(ucp.licensing.trial_availability.IRequestCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::trial_availability::IRequestCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
	}
}
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.AddLicenseByActivationCode
{
}

// namespace norvevia::platform::native_interop::eka::ucp::licensing::add_license_by_activation_code.
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.AddLicenseByActivationCode
{
	/// <summary>
	/// userAccount comes before activationCode, and the flat IAddLicenseByActivationCodeRequester
	/// keeps the same order.
	/// </summary>
	public interface IRequester : IUnknownInterface
	{
		unsafe long AddRef();
		unsafe long Release();
		unsafe void Request(string userAccount/*ccond:count*/, string activationCode, ucp.licensing.add_license_by_activation_code.IRequestCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::add_license_by_activation_code::IRequestCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
	}
}
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.DeanonymizeUser
{
}

// namespace norvevia::platform::native_interop::eka::ucp::licensing::deanonymize_user.
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.DeanonymizeUser
{
	/// <summary>
	/// Declares no members of its own, so a reference typed as this interface offers only what
	/// IUnknownInterface provides. Unlike every other requester here, it has no AddRef, Release or
	/// Request.
	/// </summary>
	public interface IRequester : IUnknownInterface
	{
	}
}
// namespace norvevia::platform::native_interop::eka::ucp::licensing.
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
	/// <summary>
	/// Flat counterpart of CommercialLicenses.IRequester, with the same five methods and inputs.
	/// Its callbacks are ucp.licensing.ICommercialLicenseRequestCallback pointers, a distinct
	/// pointer type, so a callback prepared for one interface will not compile against the other.
	/// </summary>
	public interface ICommercialLicenseRequester : IUnknownInterface
	{
		unsafe long AddRef();
		unsafe long Release();
		unsafe void Request(string userAccount, string licenseKey, ucp.licensing.ICommercialLicenseRequestCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::ICommercialLicenseRequestCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
		unsafe void RequestAndRebindCurrentLicense(string userAccount, string licenseKey, ucp.licensing.ICommercialLicenseRequestCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::ICommercialLicenseRequestCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
		unsafe void RequestForActiveAccount(string licenseKey/*ccond:count*/, ucp.licensing.ICommercialLicenseRequestCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::ICommercialLicenseRequestCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
		/// <summary>
		/// The array and its separate uint length must be passed together here too. The length
		/// annotation names this interface's own method rather than the one in CommercialLicenses.
		/// </summary>
		unsafe void RequestAndRebindCurrentLicenseForActiveAccount(string licenseKey/*ccond:count*/, string[] validLicenseKey/*ctype:key?::std::basic_string_view<char>[]*//*ccond:!optional && !output && !result && !managed*/, uint validLicenseKeyLength/*ctype:key?::std::size_t*//*ccond:optional && output && !result && managed && norvevia::platform::native_interop::eka::ucp::licensing::ICommercialLicenseRequester.RequestAndRebindCurrentLicenseForActiveAccount.validLicenseKey.isInputParameter*/, ucp.licensing.ICommercialLicenseRequestCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::ICommercialLicenseRequestCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
		unsafe void LogoutAndRequest(string userAccount, string licenseKey, ucp.licensing.ICommercialLicenseRequestCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::ICommercialLicenseRequestCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
	}
	/// <summary>
	/// Matches TrialLicense.IRequester, including licenseName before userAccount.
	/// </summary>
	public interface ITrialLicenseRequester : IUnknownInterface
	{
		unsafe long AddRef();
		unsafe long Release();
		unsafe void Request(string licenseName, string userAccount, ucp.licensing.ITrialLicenseRequestCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::ITrialLicenseRequestCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
	}
	/// <summary>
	/// Matches FreeLicense.IRequester: Request and Downgrade again share one callback type and one
	/// argument list.
	/// </summary>
	public interface IFreeLicenseRequester : IUnknownInterface
	{
		unsafe long AddRef();
		unsafe long Release();
		unsafe void Request(string licenseName, string userAccount, ucp.licensing.IFreeLicenseRequestCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::IFreeLicenseRequestCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
		unsafe void Downgrade(string licenseName, string userAccount/*ccond:count*/, ucp.licensing.IFreeLicenseRequestCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::IFreeLicenseRequestCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
	}
	/// <summary>
	/// Same shape as TrialAvailability.IRequester: a callback pointer and the out handle only.
	/// </summary>
	public interface IDaldarioAvailabilityRequester : IUnknownInterface
	{
		unsafe long AddRef();
		unsafe long Release();
		unsafe void Request(ucp.licensing.IDaldarioAvailabilityRequestCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::IDaldarioAvailabilityRequestCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
	}
	/// <summary>
	/// Counterpart of UserLicenseSignedBinding.IRequester, with the same ulong licenseId and
	/// signedBinding string.
	/// </summary>
	public interface IUserLicenseSignedBindingRequester : IUnknownInterface
	{
		unsafe long AddRef();
		unsafe long Release();
		/// <summary>
		/// Its callback type name ends in Callback, not RequestCallback, unlike the commercial,
		/// trial and free requesters.
		/// </summary>
		unsafe void Request(ulong licenseId, string signedBinding, ucp.licensing.IUserLicenseSignedBindingCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::IUserLicenseSignedBindingCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
	}
	public interface IAddLicenseByActivationCodeRequester : IUnknownInterface
	{
		unsafe long AddRef();
		unsafe long Release();
		unsafe void Request(string userAccount/*ccond:count*/, string activationCode, ucp.licensing.IAddLicenseByActivationCodeCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::IAddLicenseByActivationCodeCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
	}
	/// <summary>
	/// Same inputs as LicenseActivationCode.IRequester; only the callback type differs.
	/// </summary>
	public interface IGetLicenseByActivationCodeRequester : IUnknownInterface
	{
		unsafe long AddRef();
		unsafe long Release();
		unsafe void Request(string activationCode, ucp.licensing.IGetLicenseByActivationCodeCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::IGetLicenseByActivationCodeCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
	}
	/// <summary>
	/// Its single string is named userAccountName rather than userAccount.
	/// </summary>
	public interface ILicenseInfoForVpnRequester : IUnknownInterface
	{
		unsafe long AddRef();
		unsafe long Release();
		unsafe void Request(string userAccountName, ucp.licensing.ILicenseInfoForVpnRequestCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::ILicenseInfoForVpnRequestCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
	}
	/// <summary>
	/// licenseId is a string here, not a ulong.
	/// </summary>
	public interface ILicensePremiumServicesContactsRequester : IUnknownInterface
	{
		unsafe long AddRef();
		unsafe long Release();
		/// <summary>
		/// The callback must be the ILicensePremiumServicesContactsRequestCallback2 variant. A
		/// pointer to the unnumbered callback type does not fit this parameter.
		/// </summary>
		unsafe void Request(string licenseId, ucp.licensing.ILicensePremiumServicesContactsRequestCallback2* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::ILicensePremiumServicesContactsRequestCallback2*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
	}
}
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense
{
}

// namespace norvevia::platform::native_interop::eka::ucp::licensing::sharing_license.
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense
{
	/// <summary>
	/// Groups four sharing operations. Each has its own callback type and hands back its own
	/// ICancellable. IssueShareLicenseToken and ShareLicenseWithSubaccount take ulong identifiers.
	/// GetShareLicenseTokenData and ShareLicenseWithSubaccount take a sharingLicenseToken string.
	/// </summary>
	public interface ISharingLicenseProvider : IUnknownInterface
	{
		unsafe long AddRef();
		unsafe long Release();
		/// <summary>
		/// withPremiumServices is the only bool input among the licensing calls declared here, and
		/// it sits between the identifiers and the callback.
		/// </summary>
		unsafe void IssueShareLicenseToken(ulong licenseId, string accountId, string ownerId, bool withPremiumServices, ucp.licensing.sharing_license.IIssueShareLicenseTokenCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::sharing_license::IIssueShareLicenseTokenCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
		unsafe void GetShareLicenseTokenData(string sharingLicenseToken, ucp.licensing.sharing_license.IGetShareLicenseTokenDataCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::sharing_license::IGetShareLicenseTokenDataCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
		/// <summary>
		/// CreateSubaccount takes a single owner account name. ShareLicenseWithSubaccount later
		/// identifies a subaccount by a ulong, not by name.
		/// </summary>
		unsafe void CreateSubaccount(string ownerAccountName, ucp.licensing.sharing_license.ICreateSubaccountCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::sharing_license::ICreateSubaccountCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
		unsafe void ShareLicenseWithSubaccount(string sharingLicenseToken, ulong subaccountId, ucp.licensing.sharing_license.IShareLicenseWithSubaccountCallback* callback/*ctype:norvevia::platform::native_interop::eka::ucp::licensing::sharing_license::IShareLicenseWithSubaccountCallback*//*ccond:!optional && !managed*/, out NorveVia.Platform.NativeInterop.Eka.ICancellable value/*ccond:!result && !managed*/);
	}
}
