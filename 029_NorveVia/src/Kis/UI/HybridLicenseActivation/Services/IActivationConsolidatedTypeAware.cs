namespace NorveVia.Kis.UI.HybridLicenseActivation.Services;

/// <summary>
/// Интерфейс для информации об типе активации.
/// </summary>
public interface IActivationConsolidatedTypeAware
{
    /// <summary>
    /// точный Тип активации.
    /// </summary>
    ActivationConsolidatedType ActivationConsolidatedType { get; }
    
    
}
