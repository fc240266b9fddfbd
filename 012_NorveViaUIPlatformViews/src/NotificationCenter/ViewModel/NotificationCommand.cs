/*
 * Pairs an action identifier with the command that runs it, so a notification can offer its
 * actions as bindable items.
 */
namespace NorveVia.UI.Platform.Views.NotificationCenter.ViewModel
{
    using System.Windows.Input;
    using Framework.Guards;
    using Framework.Mvvm;

    public sealed class NotificationCommand : BaseViewModel
    {
        public NotificationCommand(
            string actionId,
            ICommand command)
        {
            // Both values are checked before they are assigned, and only this class can change
            // them afterwards.
            Guard.ArgumentIsNotNullOrWhiteSpace(actionId, "actionId must not be null or white space", nameof(actionId));
            Guard.ArgumentIsNotNull<ICommand>(command, null, nameof(command));

            ActionId = actionId;
            Command = command;
        }

        public string ActionId { get; private set; }

        public ICommand Command { get; private set; }
    }
}
