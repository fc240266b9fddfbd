using System;

using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Ipm.Common.View;

/// <summary>
/// Событие при открытии ошибки.
/// </summary>
public sealed class UrlOpenedEventArgs : EventArgs
{
    #region .ctor

    /// <summary>
    /// Raised with the opened URL, which must be non-empty.
    /// </summary>
    public UrlOpenedEventArgs(string openedUrl)
    {
        // Null or empty input fails here, so handlers never see a blank OpenedUrl.
        OpenedUrl = openedUrl.EnsureArgumentIsNotNullOrEmpty();
    }

    #endregion
    #region Public properties

    /// <summary>
    /// Открытый url.
    /// </summary>
    public string OpenedUrl { get; }

    #endregion
}
