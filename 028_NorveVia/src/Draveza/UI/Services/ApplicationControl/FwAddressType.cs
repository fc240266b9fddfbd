namespace NorveVia.Kis.UI.Services.ApplicationControl;

/// <summary>
/// Тип адреса в сетевом правиле
/// </summary>
public enum FwAddressType
{
    /// <summary>
    /// Локальный адрес
    /// </summary>
    Local = 0,

    /// <summary>
    /// Удаленный адрес
    /// </summary>
    Remote = 1,
}
