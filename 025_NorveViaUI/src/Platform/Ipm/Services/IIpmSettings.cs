#region Using

using System;

#endregion

namespace NorveVia.UI.Platform.Ipm.Services;

/// <summary>
/// The <see cref="IIpmSettings"/> interface.
/// </summary>
public interface IIpmSettings
{
    /// <summary>
    /// Setting this is expected to raise Changed so listeners can refresh.
    /// </summary>
    bool HidePromo { get; set; }

    /// <summary>
    /// When true, promotions are hidden once they have been shown.
    /// </summary>
    bool ShouldHidePromoAfterDisplay { get; set; }

    string MoreInfoLink { get; }

    #region Public properties

    /// <summary>
    /// Событие изменения настроек.
    /// </summary>
    event EventHandler Changed; 

    #endregion
}
