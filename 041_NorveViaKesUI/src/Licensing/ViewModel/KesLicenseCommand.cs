/*
 * Pairs a license command type with the ICommand to run, and the public constructor rejects a null
 * command. The protected parameterless constructor leaves both unset, and
 * KesSeparatorLicenseCommand uses it to mark a separator entry.
 */
using NorveVia.UI.Framework.Guards;
using System.Windows.Input;

namespace NorveVia.Kes.UI.Licensing.ViewModel
{
    public class KesLicenseCommand
    {
        public KesLicenseCommand(KesLicenseCommandType commandType, ICommand command)
        {
            Guard.ArgumentIsNotNull(command, nameof(command));

            CommandType = commandType;
            Command = command;
        }

        protected KesLicenseCommand()
        {
        }

        public KesLicenseCommandType CommandType { get; }

        public ICommand Command { get; }
    }

    public sealed class KesSeparatorLicenseCommand : KesLicenseCommand
    {

    }
}
