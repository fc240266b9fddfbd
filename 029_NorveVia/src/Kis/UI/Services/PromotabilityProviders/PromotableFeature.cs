namespace NorveVia.Kis.UI.Services.PromotabilityProviders;

/// <summary>
/// Enum описывающий фичура, к показу которой имеет предложение в магазине приложений
/// </summary>
public enum PromotableFeature
{
    /// <summary>
    /// Пустое значение
    /// </summary>
    None,

    /// <summary>
    /// WhoCalls
    /// </summary>
    WhoCalls,

    /// <summary>
    /// Vpn
    /// </summary>
    Vpn
}
