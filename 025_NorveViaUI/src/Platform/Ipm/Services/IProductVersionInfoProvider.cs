#region Using


#endregion

namespace NorveVia.UI.Platform.Ipm.Services;

/// <summary>
/// Интерфейс, предоставляющий информацию об установленном продукте
/// </summary>
public interface IProductVersionInfoProvider
{
    #region Public properties

    /// <summary>
    /// Строковое значение версии продукта
    /// </summary>
    string ProductVersion { get; }

    /// <summary>
    /// Distinguishes a release build from other builds of the same ProductVersion.
    /// </summary>
    bool IsRelease { get; }
    #endregion
}
