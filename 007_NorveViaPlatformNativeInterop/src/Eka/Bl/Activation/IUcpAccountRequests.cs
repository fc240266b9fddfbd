/*
 * Account requests to the native side. Most take a callback, return a ResultCode and give an out
 * handle for the pending work: ICancellable for most, and IAsyncOperationController for the
 * signed-binding and activation-code calls. ConnectToUcp takes only a masked e-mail. The
 * LicenseKind overloads repeat four of the calls for a chosen license.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
	[Interface(Id = 0x6216C902)]
	public interface IUcpAccountRequests : IUnknownInterface, IDisposable
	{
		ResultCode GetLicenses(NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountLicensesCallback callback, out ICancellable cancellable);

		/// <summary>
		/// The out parameter is named cancellable but its type is IAsyncOperationController.
		/// </summary>
		ResultCode GetSignedBinding(NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.IUserLicenseSignedBindingCallback callback, out IAsyncOperationController cancellable);

		ResultCode GetMaskedEmail(NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountMaskedEmailCallback callback, out ICancellable cancellable);

		/// <summary>
		/// Uses the same callback as GetMaskedEmail, but the lookup is by activation code.
		/// </summary>
		ResultCode GetMaskedEmailByCode(string activationCode, NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountMaskedEmailCallback callback, out ICancellable cancellable);

		/// <summary>
		/// tierId is a uint, the same type ITierProvider reports; IssueFreeLicense takes no tier at
		/// all.
		/// </summary>
		ResultCode IssueTrialLicense(uint tierId, NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountIssueLicenseCallback callback, out ICancellable cancellable);

		ResultCode IssueFreeLicense(NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountIssueLicenseCallback callback, out ICancellable cancellable);

		ResultCode GetDaldarioAvailability(NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountDaldarioAvailabilityCallback callback, out ICancellable cancellable);

		/// <summary>
		/// Has no callback or out handle, so the ResultCode is all the caller gets back;
		/// maskedEmail can be taken from IUcpAccountMaskedEmailCallback.OnResult.
		/// </summary>
		ResultCode ConnectToUcp(string maskedEmail);

		ResultCode AddLicenseByActivationCode(NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.IAddLicenseByActivationCodeCallback callback, out IAsyncOperationController cancellable);

		// The same requests for a given licence (the reserved licence reference asks them for its
		// reserve licence).
		ResultCode ConnectToUcp(LicenseKind licenseKind, string maskedEmail);

		/// <summary>
		/// In each of these overloads LicenseKind comes first, ahead of the callback and the out
		/// handle.
		/// </summary>
		ResultCode GetMaskedEmail(LicenseKind licenseKind, NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountMaskedEmailCallback callback, out ICancellable cancellable);

		ResultCode GetSignedBinding(LicenseKind licenseKind, NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.IUserLicenseSignedBindingCallback callback, out IAsyncOperationController cancellable);

		ResultCode AddLicenseByActivationCode(LicenseKind licenseKind, NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.IAddLicenseByActivationCodeCallback callback, out IAsyncOperationController cancellable);
	}
}
