using System;

namespace NorveVia.UI.Core.Statistic;

/// <summary>
/// Флаги для настройки составления идентификатора сущности
/// (<see cref="TechnicalIdBuilder"/>).
/// </summary>
[Flags]
public enum TechIdBuildOptions
{
    /// <summary>
    /// With no flags set, neither part is skipped.
    /// </summary>
    None = 0,

    /// <summary>
    /// Для составления идентификатора используются:
    /// GlobalParentElementInfo + ElementKey
    /// </summary>
    IgnoreViewModelName = 1,

    /// <summary>
    /// Для составления идентификатора используются:
    /// CommandInfo.CaptureSite + CommandInfo.CommandName + CommandInfo.SendType
    /// </summary>
    IgnoreCommandName = 2
}
