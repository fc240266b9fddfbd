/*
 * Extends technical ID building for statistics with ConfirmationObject cases. The view model part
 * adds the object itself. The command part records the actual command when it is one of the
 * object's own commands. Otherwise it records a name chosen from the confirmation state.
 */
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.UI.Core.Interactivity;

public static class ConfirmationObjectExtensions
{
    public static void ModifyViewModelTechnicalId(
        this ConfirmationObject confirmationObject, TechnicalIdBuilder builder)
    {
        builder.AppendViewModel(confirmationObject);
    }

    public static void ModifyCommandTechnicalId(this ConfirmationObject confirmationObject,
                                                CommandInfo command, TechnicalIdBuilder builder)
    {
        // A command that is neither HandleCommand nor ConfirmCommand is logged as "ConfirmCommand"
        // if IsConfirmed is true, and as "HandleCommand" otherwise.
        if (command.Command != confirmationObject.HandleCommand &&
            command.Command != confirmationObject.ConfirmCommand)
        {
            builder.AppendCommand(confirmationObject.IsConfirmed ? "ConfirmCommand" : "HandleCommand");
        }
        else
        {
            builder.AppendCommand(command);
        }
    }
}
