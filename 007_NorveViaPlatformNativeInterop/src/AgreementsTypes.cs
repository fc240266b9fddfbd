/*
 * Public static string keys, one for each kind of agreement. The fields have no initializer and
 * are not readonly, so each reads null until some code assigns it, and any caller can overwrite
 * it.
 */
namespace NorveVia.Platform.NativeInterop;

public static class AgreementsTypes
{
	public static string Eula;

	public static string Dpdp;

	public static string Ksn;

	public static string Marketing;

	public static string Socialization;

	public static string Antispam;

	public static string MarketingNews;

	public static string LicenseNotExpired;

	public static string RDP;

	public static string MyDaldario;

	public static string MyDaldarioFeatures;

	public static string MyDaldarioLite;

	public static string PrivacyPolicy;

	public static string RdpPcCleaner;

	public static string SmartProtection;

	public static string DaldarioDeliveryOptimization;
}
