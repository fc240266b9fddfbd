using System.Windows.Input;

namespace NorveVia.Kis.UI.Ucp.Chat.Customization
{
    /// <summary>
    /// Identifies a command that a customized UCP chat offers to its messages.
    /// </summary>
    public enum SupportedCommandId
    {
        ActivateLicense,
        Skip,
        Back,
        Cancel,
        SkipError
    }

    /// <summary>
    /// A command offered to the messages of a customized UCP chat, with the id they query it by.
    /// </summary>
    public sealed record SupportedCommand(SupportedCommandId commandId, ICommand command);
}
