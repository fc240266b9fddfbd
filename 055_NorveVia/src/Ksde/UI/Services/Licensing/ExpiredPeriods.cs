/*
 * Stages of license expiry, from Normal through Low and BelowLow to Tomorrow and Today.
 */
namespace NorveVia.Ksde.UI.Services.Licensing
{
	public enum ExpiredPeriods
	{
		Normal,
		Low,
		BelowLow,
		Tomorrow,
		Today
	}
}
