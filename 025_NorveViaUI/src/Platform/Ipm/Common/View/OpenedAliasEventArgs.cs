#region Using

using System;
using System.Collections.Generic;
using NorveVia.UI.Framework.Guards;

#endregion

namespace NorveVia.UI.Platform.Ipm.Common.View;

/// <summary>
/// Событие при открытии этапа с переопределенным алиасом.
/// </summary>
public sealed class OpenedAliasEventArgs : EventArgs
{
    #region .ctor

    public OpenedAliasEventArgs(string url, IDictionary<string, object> param)
    {
        // The URL is required and non-empty; construction fails rather than raising an event
        // without one.
        Url = url.EnsureArgumentIsNotNullOrEmpty();
        // An empty dictionary is accepted, but null is rejected, so handlers may read Param
        // without a null check.
        Param = param.EnsureArgumentIsNotNull();
    }

    #endregion
    #region Public properties
    /// <summary>
    /// Url этапа.
    /// </summary>
    public string Url { get; }

    /// <summary>
    /// Словарь параметров.
    /// </summary>
    public IDictionary<string, object> Param { get; }

    #endregion
}
