/*
 * Adjusts a TechnicalIdBuilder using a given command's CommandInfo.
 */
using NorveVia.UI.Core.Statistic;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics;

public interface ICommandTechnicalIdModifier
{
    void ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder);
}
