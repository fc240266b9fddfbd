/*
 * Interop statistics contract. The install and upgrade events carry no data, while a form closing
 * passes its id, its trigger and a RegistrationStatistics.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration
{
	using global::NorveVia.Platform.NativeInterop.Details;

	[Interface(Id = 3405229637)]
	public interface IRegistrationStatisticsCollector : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		bool OnNewInstall();

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		bool OnUpgrade();

		/// <summary>
		/// formId and trigger are plain uint values, and no enum in this code bounds them.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		bool OnFormClosed(uint formId, uint trigger, RegistrationStatistics statistics);
	}
}
