namespace NorveVia.Kis.UI.HomeDeviceProtection.Common;
/// <summary>
/// HDP- specific extension over <see cref="OSFamily"/>.
/// </summary>
public enum HdpExtendedOsFamily : uint
{
    /// <summary>
    /// Если платформа не определенна
    /// </summary>
    Unknown = 0,
    /// <summary>
    /// Windows
    /// </summary>
    Windows = 1,
    /// <summary>
    /// Устройства Android
    /// </summary>
    Android = 3,
    /// <summary>
    /// Устройства Blackberry
    /// </summary>
    Blackberry = 4,
    /// <summary>
    /// Устройств Apple
    /// </summary>
    Apple = 2,
    /// <summary>
    /// MacOS
    /// </summary>
    MacOs = 1001,
    /// <summary>
    /// iOS
    /// </summary>
    iOs = 1002,
}
