/*
 * Which VPN infrastructure problem message to confirm; Unknown is the zero default, and the other
 * members pick a service, ISP, location or provider message.
 */
namespace NorveVia.Ksde.UI.MainWindow.Confirmations
{
	public enum VpnInfraProblemConfirmationState
	{
		Unknown,
		ServiceErrorMsg,
		IspErrorMsg,
		IspServiceErrorMsg,
		IspServiceErrorMsgFree,
		IspLocationErrorMsg,
		LocationErrorMsg,
		LocationErrorMsgFree,
		VpnProviderNotAvailable
	}
}
