/*
 * Reads and updates the reserved portal license state. GetReservedLicenseInfo fills an out struct
 * and returns a ResultCode, while GetLicenseStatus returns the ReservedLicenseStatus directly with
 * no code. The other three methods each return a bool marshaled as one byte.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
	[Interface(Id = 0x2A2D8271)]
	public interface IReservedPortalLicenseActivation : IUnknownInterface, IDisposable
	{
		ResultCode GetReservedLicenseInfo(out NorveVia.Platform.NativeInterop.Eka.Bl.Activation.ReservedPortalLicenseInfo licenseInfo);

		NorveVia.Platform.NativeInterop.Eka.Bl.Activation.ReservedLicenseStatus GetLicenseStatus();

		[return: MarshalAs(UnmanagedType.U1)]
		bool SetManualActivationRequired();

		[return: MarshalAs(UnmanagedType.U1)]
		bool SetSuccessScenarioCompleted();

		[return: MarshalAs(UnmanagedType.U1)]
		bool IsSuccessScenarioNeeded();
	}
}
