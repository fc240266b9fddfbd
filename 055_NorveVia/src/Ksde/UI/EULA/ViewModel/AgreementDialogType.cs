/*
 * Selects which agreement dialog to show: the license agreement, data and marketing consents, or
 * one of four VPN statements.
 */
namespace NorveVia.Ksde.UI.EULA.ViewModel
{
	public enum AgreementDialogType
	{
		EndUserLicenseAgreement,
		DigitalPersonalDataProtection,
		DaldarioSecurityNetwork,
		MarketingsAgreement,
		MyDaldarioAgreement,
		AntiSpamAgreement,
		PangoVpnStatement,
		PureVpnStatement,
		SdWanVpnStatement,
		SdWanGlobalVpnStatement,
	}
}
