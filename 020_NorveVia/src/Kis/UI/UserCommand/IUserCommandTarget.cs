/*
 * SupportedCommands is a UserCommands flags value, so one target can advertise several commands
 * combined with OR.
 */
using System;

namespace NorveVia.Kis.UI.UserCommand
{
    public interface IUserCommandTarget
    {
        UserCommands SupportedCommands{ get; }
        event EventHandler CanExecuteChanged;

        bool CanExecute(UserCommands command);
        void Execute(UserCommands command);
    }
}
