/*
 * Names of TechnicalIdBuilder fields, written as shown with lowercase first letters, numbered 0 to
 * 10 in order; viewmodel is the default value.
 */
namespace NorveVia.UI.Common.Statistic.UiEventStatistics;

/// <summary>
/// Поле <see cref="TechnicalIdBuilder"/>
/// </summary>
public enum TechnicalIdField {
    viewmodel,

    view,

    enumValue,

    alertTaskEnum,

    command,

    uiRouteCommand,

    commandTypeEnum,

    control,

    controlKey,

    balloondata,

    flagValue,
}
