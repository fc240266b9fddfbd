/*
 * Declares the interop contracts for sharing a license. ISharingLicenseProvider starts four
 * asynchronous operations. Each one takes a parameter object and its own callback interface,
 * returns a ResultCode and hands back an IAsyncOperationController through an out parameter. Each
 * callback interface pairs one success method with an OnError(int, ErrorInfo) method.
 * FamilyLicenseSharingAvailability lists the sharing availability outcomes.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Eka.Ucp.UcpClient;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense
{
	/// <summary>
	/// Коллбэки, которые возвращает объект ISharingLicenseProvider
	/// </summary>
	[Interface(Id = 0xf9d3a087)]
	public interface ISharingLicenseProvider : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// Callers get the controller through the out parameter next to the ResultCode. The
		/// requesters in TrialLicense and LicenseActivationCode instead return the controller
		/// directly.
		/// </summary>
		ResultCode IssueShareLicenseTokenAsync(
			IssueShareLicenseTokenParams @params,
			IIssueShareLicenseTokenCallback completionCallback,
			/*out*/ out IAsyncOperationController operationController
		);

		ResultCode GetShareLicenseTokenDataAsync(
			GetShareLicenseTokenDataParams @params,
			IGetShareLicenseTokenDataCallback completionCallback,
			/*out*/ out IAsyncOperationController operationController
		);

		ResultCode CreateSubaccountAsync(
			SubaccountCreateParams @params,
			ICreateSubaccountCallback completionCallback,
			/*out*/ out IAsyncOperationController operationController
		);

		ResultCode ShareLicenseWithSubaccountAsync(
			ShareLicenseWithSubaccountParams @params,
			IShareLicenseWithSubaccountCallback completionCallback,
			/*out*/ out IAsyncOperationController operationController
		);
	}

	[Interface(Id = 0xbf8711bb)]
	public interface IIssueShareLicenseTokenCallback : IUnknownInterface
	{
		/// <summary>
		/// The bool result is marshalled as a single byte (UnmanagedType.U1), not as the default
		/// four-byte Win32 BOOL, and the same holds for the other callback methods here.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnTokenIssued(ShareLicenseTokenResponse response);

		[return: MarshalAs(UnmanagedType.U1)]
		bool OnError(
			int resultCode,
			ErrorInfo errorInfo
		);
	}

	[Interface(Id = 0xc3a8d9e4)]
	public interface IGetShareLicenseTokenDataCallback : IUnknownInterface
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnDataReceived(ShareLicenseTokenDataResponse response);

		[return: MarshalAs(UnmanagedType.U1)]
		bool OnError(
			int resultCode,
			ErrorInfo errorInfo
		);
	}

	[Interface(Id = 0x3010bf7f)]
	public interface ICreateSubaccountCallback : IUnknownInterface
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnSubaccountCreated(SubaccountCreateResponse param_0);

		[return: MarshalAs(UnmanagedType.U1)]
		bool OnError(
			int resultCode,
			ErrorInfo errorInfo
		);
	}

	[Interface(Id = 0x825ea97e)]
	public interface IShareLicenseWithSubaccountCallback : IUnknownInterface
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnLicenseShared(ShareLicenseWithSubaccountResponse param_0);

		[return: MarshalAs(UnmanagedType.U1)]
		bool OnError(
			int resultCode,
			ErrorInfo errorInfo
		);
	}

	/// <summary>
	/// Values start at 1 and there is no zero member. An uninitialised field or
	/// default(FamilyLicenseSharingAvailability) is therefore 0, which matches no named value, and
	/// UnknownAvailability is 11, not 0.
	/// </summary>
	public enum FamilyLicenseSharingAvailability : uint
	{
		Available = 1,
		MasterNotOwner = 2,
		LicenseNotShareable = 3,
		LicenseBlocked = 4,
		LicenseInGracePeriod = 5,
		LicenseExpired = 6,
		LicensePaused = 7,
		NoFreeSlots = 8,
		MasterNotFound = 9,
		LicenseNotFound = 10,
		UnknownAvailability = 11,
		NotFamilyLicense = 12,
		ShareLicenseAccountBasedAvailable = 13,
		ShareLicenseAccountBasedNotAvailable = 14,
		NotAllowForEdu = 15,
		FamilyLicenseHasNoFreeSlots = 16,
		UsedPosibleByEmailChange = 17,
		NotUsedPosibleByEmailChange = 18
	}
}
