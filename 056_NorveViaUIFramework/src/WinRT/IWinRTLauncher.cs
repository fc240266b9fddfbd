using System;
using System.Threading.Tasks;

namespace NorveVia.UI.Framework.WinRT
{
    /// <summary>
    /// Opens URIs with the application that Windows associates with their scheme, e.g.
    /// <c>ms-settings:</c>.
    /// </summary>
    public interface IWinRTLauncher
    {
        /// <summary>
        /// Returns whether the launch succeeded.
        /// </summary>
        Task<bool> LaunchUriAsync(Uri uri);
    }
}
