/*
 * Exposes three WPF commands for a web UCP connection view: activate a license, skip, and skip
 * after an error.
 */
using System.Windows.Input;
using NorveVia.UI.Framework.UiKit.MCommands;

namespace NorveVia.Kis.UI.Ucp.Chat.Customization {
    public interface IWebUcpConnectionCustomization {
        ICommand ActivateLicenseCommand { get; }
        ICommand SkipCommand { get; }
        ICommand SkipErrorCommand { get; }
    }
}
