/*
 * Base for chat message items that expose only the commands they were given: a derived message
 * checks whether a command id is present and fetches its ICommand by id, and both lookups read the
 * one list fixed at construction.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Ucp.Chat.Customization;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;


namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration
{
    public abstract class UcpMessageWithCustomizedCommands : UcpBaseMessageItem
    {
        private readonly IReadOnlyList<SupportedCommand> _supportedCommands;

        protected UcpMessageWithCustomizedCommands(
            IReadOnlyList<SupportedCommand> commands)
        {
            _supportedCommands = Guard.EnsureArgumentIsNotNull(commands, null, "commands");
        }

        protected UcpMessageWithCustomizedCommands(
            IReadOnlyList<SupportedCommand> commands,
            UcpRegistrationScenario scenario) : base(scenario)
        {
            _supportedCommands = Guard.EnsureArgumentIsNotNull(commands, null, "commands");
        }

        protected bool CanExecute(SupportedCommandId commandId)
        {
            return _supportedCommands.Contains(cmd => cmd.commandId == commandId);
        }

        protected ICommand? GetSupportedCommand(SupportedCommandId commandId)
        {
            // With duplicate ids the first entry's command wins, and an id not in the list yields
            // null, so callers must handle a missing command.
            return _supportedCommands.FirstOrDefault(cmd => cmd.commandId == commandId)?.command;
        }
    }
}
