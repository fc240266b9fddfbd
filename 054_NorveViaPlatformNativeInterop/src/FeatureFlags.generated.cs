/*
 * Global static strings that name feature flags. None is initialized here, so each stays null
 * until assigned, and any code may change them.
 */
namespace NorveVia.Platform.NativeInterop
{
  public class FeatureFlags
  {
    /// <summary>
    /// The first three fields concern single sign-on.
    /// </summary>
    public static System.String SingleSignOnFeature;
    public static System.String YandexSingleSignOn;
    public static System.String VkSingleSignOn;

    public static System.String IsVpnProtocolSettingsAllowed;

    public static System.String IsRegionSelectionWithConstraintAllowed;
    public static System.String IsWireGuardCompatibilitySplitTunneling;
    public static System.String IsDoubleVpnAllowed;
    public static System.String IsWhatsNewAllowed;

    public static System.String UseOpenIdSingleSignOn;

    public static System.String HideRoutersInPure;
    public static System.String HideRoutersInSdWan;
  }
}
