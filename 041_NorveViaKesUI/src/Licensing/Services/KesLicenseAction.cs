/*
 * Pairs an action type with the command that carries it out; Guard rejects a null command, and
 * neither value can change afterwards.
 */
using System.Windows.Input;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Licensing.Services
{
    public sealed class KesLicenseAction
    {
        public KesLicenseAction(KesLicenseActionType actionType, ICommand command)
        {
            Guard.ArgumentIsNotNull(command);

            ActionType = actionType;
            Command = command;
        }

        public KesLicenseActionType ActionType { get; }

        public ICommand Command { get; }
    }
}
