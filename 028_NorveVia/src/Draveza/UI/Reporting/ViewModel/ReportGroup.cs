/*
 * Report groups by product area, numbered implicitly from Empty 0 to RaVpnProtection 13.
 */
namespace NorveVia.Kis.UI.Reporting.ViewModel
{
	public enum ReportGroup
	{
		Empty,
		AdvancedThreatProtection,
		EssentialThreatProtection,
		SecurityControls,
		Tasks,
		DataProtection,
		DataEncryption,
		DetectionAndResponse,
		Performance,
		IndustrialCyberSecurity,
		Kuma,
		Ndr,
		Ksvla,
		RaVpnProtection
	}
}
