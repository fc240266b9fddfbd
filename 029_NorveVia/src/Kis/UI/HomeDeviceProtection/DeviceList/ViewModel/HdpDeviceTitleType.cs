namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel
{
    /// <summary>
    /// Определяет тип устройства отображаемого в карточке
    /// </summary>
    public enum HdpDeviceTitleType
    {
        /// <summary>
        /// Тип устройства это совокупность его имени и типа.
        /// </summary>
        Name,

        /// <summary>
        /// Тип устройства это его тип. "ПК"
        /// </summary>
        Type,

        /// <summary>
        /// Тип устройства не известен.
        /// </summary>
        Unknown
    }
}
