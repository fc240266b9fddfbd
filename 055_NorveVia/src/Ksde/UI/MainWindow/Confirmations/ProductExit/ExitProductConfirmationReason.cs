namespace NorveVia.Ksde.UI.MainWindow.Confirmations.ProductExit
{
	/// <summary>
	/// Reason the exit confirmation is shown before the product closes.
	/// </summary>
	public enum ExitProductConfirmationReason
	{
		VpnConnectionIsActive,
		TrafficLeakagePreventionIsActive,
		// Where the exit was asked for (NavigationService passes them); next free values.
		FromTrayMenu,
		FromMainWindow,
	}
}
