namespace NorveVia.Ksde.UI.Alerts.ViewModel
{
	/// <summary>
	/// Kind of alert whose timing is being tracked.
	/// </summary>
	public enum AlertTypeProximity
	{
		Premium,
		PremiumAnonymous,
		TrialOptIn,
		Reconnection,
		// No proximity (ProposalPaidVpnConnectionAlertViewModel; appended, next free value).
		None
	}
}
