namespace NorveVia.UI.Common;

/// <summary>
/// Provides behavior when panel has been activated or deactivated
/// </summary>
public interface IActivationAware
{
    /// <summary>
    /// Used when object has been activated
    /// </summary>
    void Activate();

    /// <summary>
    /// Used when object has been deactivated
    /// </summary>
    void Deactivate();
}
