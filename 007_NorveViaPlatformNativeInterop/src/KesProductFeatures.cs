namespace NorveVia.Platform.NativeInterop;

/// <summary>
/// Public static string keys, one for each product feature. They have no initializer and are not
/// readonly, so each stays null until some code assigns it, and any caller may replace it.
/// </summary>
public static class KesProductFeatures
{
	public static string SandboxFeature;

	public static string EdrOptimumFeature;

	public static string EdrExpertCloudFeature;

	public static string FileThreatProtectionFeature;

	public static string KsvlaFeature;

	public static string SystemIntegrityMonitorFeature;

	public static string KicsPlcFeature;

	public static string SiemFeature;

	public static string StandaloneSiemFeature;

	public static string NdrFeature;

	public static string StandaloneNdrFeature;

	public static string RaVpnProtectionFeature;
}
