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
    IgnoreCommandName = 2,

    /// <summary>
    /// The parts that name the hosting view (view file name and view type) are left out, so an item
    /// shown in several views gets one id.
    /// </summary>
    SkipParentTechnicalId = 4,

    /// <summary>
    /// The window (its view file name) names the event instead of the view model, which several
    /// windows share.
    /// </summary>
    UseParentWindowId = 8,

    /// <summary>
    /// The command name gets the action function prefix, which marks an action button's command.
    /// </summary>
    AddActionFunctionPrefix = 16
}
