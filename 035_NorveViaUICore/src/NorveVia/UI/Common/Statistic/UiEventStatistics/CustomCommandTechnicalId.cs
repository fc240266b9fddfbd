/*
 * String constants naming the cancel and confirm custom commands.
 */
namespace NorveVia.UI.Common.Statistic.UiEventStatistics;

public static class CustomCommandTechnicalId
{
    public const string CancelCommand = "CancelCommand";
    public const string ConfirmCommand = "ConfirmCommand";
}
