using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.Ksde.UI.Services;

namespace NorveVia.Ksde.UI.MainWindow.Confirmations
{
    /// <summary>
    /// The dashboard notice that VPN is unavailable in the given location.
    /// </summary>
    public sealed class VpnUnavailableConfirmation : ConfirmationObject
    {
        public VpnUnavailableConfirmation(UiLocationInfo location)
        {
            Guard.ArgumentIsNotNull(location, nameof(location));
            Location = location;
        }

        public UiLocationInfo Location { get; }
    }
}
