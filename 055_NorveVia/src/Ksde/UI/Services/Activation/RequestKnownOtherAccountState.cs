/*
 * Progress of a known-other-account request: None, in progress, or completed.
 */
namespace NorveVia.Ksde.UI.Services.Activation
{
	public enum RequestKnownOtherAccountState
	{
		None,
		Processing,
		Completed
	}
}
