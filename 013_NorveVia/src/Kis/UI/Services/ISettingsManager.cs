/*
 * Extends the platform settings manager with one read-only property per product component, each
 * returning an object that gives access to that component's settings. The property types vary.
 * Some are dedicated settings classes and some are controllers or managers. Several are generic
 * wrappers over a native interop structure: ISettingsWithEnabled for parental control and
 * protection profiles, PragueProfileSettings for the BL settings and EkaServiceManagerSettingsBase
 * for the virtual keyboard and IPM multi-user settings. To read a setting, a caller first picks
 * the component property and then uses that type's own API.
 */
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Services;

/// <summary>
///   Интерфейс доступа к настройкам, которые предоставляет движок.
/// </summary>
public interface ISettingsManager : IPlatformSettingsManager
{
  AntiBannerSettings AntiBannerSettings { get; }
  RemoteControlDetectionSettings RemoteControlDetectionSettings { get; }
  BigFilesScanTaskSettings BigFilesScanTaskSettings { get; }
  BootHypervisorSettings BootHypervisorSettings { get; }
  CompromisedAccountsSettings CompromisedAccountsSettings { get; }
  CompromisedPhoneNumbersSettings CompromisedPhoneNumbersSettings { get; }
  CompromisedBankCardSettings CompromisedBankCardSettings { get; }
  CookieNoticeSelectorSettings CookieNoticeSelectorSettings { get; }
  CreatePasswordControlSettings  CreatePasswordControlSettings{ get; }
  DoNotTrackSettings DoNotTrackSettings { get; }
  AntiFingerprintingSettings AntiFingerprintingSettings { get; }
  DuplicateFilesScanTaskSettings DuplicateFilesScanTaskSettings { get; }
  HomeDeviceProtectionSettings HomeDeviceProtectionSettings { get; }
  /// <summary>
  /// The native structures in these generic types are named with a partial Platform.NativeInterop
  /// qualifier rather than through a using directive.
  /// </summary>
  ISettingsWithEnabled<Platform.NativeInterop.Structs.ParentalControlExTaskSettings> ParentalControlSettings { get; }
  PasswordControlSettingsController PasswordControlSettings { get; }
  PasswordPolicySettings PasswordPolicySettings { get; }
  PatchManagementProfileSettings PatchManagementProfileSettings { get; }
  VapmScheduleSettings PatchManagementScheduleSettings { get; }
  PatchManagementSettings PatchManagementSettings { get; }
  ISettingsWithEnabled<Platform.NativeInterop.Structs.ProfileEx> ProtectionSettings { get; }
  ProxySettings ProxySettings { get; }
  PragueProfileSettings<Platform.NativeInterop.Structs.BLSettings> ProductSettings { get; }
  RegistryProblemTaskSettings RegistryProblemTaskSettings { get; }
  ScriptInjectorSettingsController ScriptInjectorSettings { get; }
  EkaServiceManagerSettingsBase<Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.Settings> SecureDataInputSettings { get; }
  SystemWatcherServiceSettings SystemWatcherServiceSettings { get; }
  SystemWatcherSettings SystemWatcherSettings { get; }
  TcpInterceptorSettings TcpInterceptorSettings { get; }
  ThreatsDisinfectorSettings ThreatsDisinfectorSettings { get; }

  UiStorageSettings UiStorageSettings { get; }
  UpdaterSettings UpdaterSettings { get; }
  AudioVideoDeviceControlSettings AudioVideoDeviceControlSettings { get; }
  WiFiProtectionSettings WiFiProtectionSettings { get; }
  /// <summary>
  /// VPN adaptive settings are reached through a manager type rather than a plain settings object.
  /// </summary>
  VpnClientAdaptiveSettingsManager VpnClientAdaptiveSettings { get; }
  EkaServiceManagerSettingsBase<Platform.NativeInterop.Eka.ProductPlatform.Ipm.IpmMultiUserPersistentSettings> IpmMultiUserPersistentSettings { get; }
  AntiTheftSettingsController AntiTheftSettings { get; }
  KdoUploaderTaskSettings KdoUploaderSettings { get; }
}
