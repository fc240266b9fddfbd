/*
 * Unknown is -1, so TryUpdateSubscription is 0 and TryActivateProgram is 1.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
	public enum LicensingErrorInfo
	{
		Unknown = -1,

		TryUpdateSubscription,

		TryActivateProgram
	}
}
