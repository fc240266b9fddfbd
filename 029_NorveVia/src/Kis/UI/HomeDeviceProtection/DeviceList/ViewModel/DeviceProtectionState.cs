namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel;

/// <summary>
/// Intention to be protected
/// </summary>
public enum DeviceProtectionState
{
    /// <summary>
    /// Устройство нельзя защитить.
    /// Значения <b>HdpSubscriptionState</b>
    /// </summary>
    CannotBeProtected,

    /// <summary>
    /// Устройство можно защитить.
    /// Значения <b>HdpSubscriptionState</b>
    /// </summary>
    CanBeProtected,

    /// <summary>
    /// Это устройство является master-аккаунтом, и, следовательно
    /// не нуждается в защите, так как действия для его защиты
    /// выполняются на другом устройстве.
    /// </summary>
    IsMasterAccount,

    /// <summary>
    /// Устройство можно защитить  вручную на мобильном устройстве
    /// </summary>
    IsSubAccount,

    /// <summary>
    /// Has no description; it sits last, so inserting members above it shifts its implicit value
    /// along with the others.
    /// </summary>
    CanBeProtectedMobile,

    /// <summary>
    /// A protecting product is installed and the account's licence covers it (HdpDeviceViewModel).
    /// </summary>
    HaveLicense,

    /// <summary>
    /// A protecting product is installed and needs a licence of the account (HdpDeviceViewModel).
    /// </summary>
    ProvideNewLicense
}
