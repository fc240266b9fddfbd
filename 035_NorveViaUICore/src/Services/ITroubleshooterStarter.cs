using NorveVia.UI.Core.Enums.Support;

namespace NorveVia.UI.Core.Services;

/// <summary>
/// Provides possibility to start troubleshooter and check it's activity
/// </summary>
public interface ITroubleshooterStarter
{
    /// <summary>
    /// Checks if troubleshooter is running. Based on window with specified caption.
    /// Caption depends on product type troubleshooter started for.
    /// </summary>
    /// <returns><c>true</c> if troubleshooter is running; <c>false</c> otherwise.</returns>
    bool IsRunning();

    /// <summary>
    /// Start troubleshooter process
    /// </summary>
    /// <param name="productType"></param>
    void Start(ProductType productType);
}
