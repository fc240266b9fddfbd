/*
 * States of the switch control: two stable states and two transitional ones between them.
 */
namespace NorveVia.Ksde.UI.Controls.Switch
{
	public enum ConnectionState
	{
		Disconnected,
		Disconnecting,
		Connected,
		Connecting
	}
}
