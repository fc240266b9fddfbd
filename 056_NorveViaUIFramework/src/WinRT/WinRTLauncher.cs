using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading.Tasks;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Framework.WinRT
{
    /// <summary>
    /// Launches the URI through the shell, which hands it to the scheme's registered application.
    /// </summary>
    public sealed class WinRTLauncher : IWinRTLauncher
    {
        private static readonly ComponentTracer _tracer = ComponentTracer.Get("WinRT");

        public Task<bool> LaunchUriAsync(Uri uri)
        {
            Guard.ArgumentIsNotNull(uri);

            return Task.Run(() =>
            {
                try
                {
                    using var process = Process.Start(new ProcessStartInfo(uri.AbsoluteUri) { UseShellExecute = true });
                    return true;
                }
                catch (Exception exception) when (exception is Win32Exception || exception is InvalidOperationException || exception is PlatformNotSupportedException)
                {
                    _tracer.TraceWarning($"Failed to launch '{uri}': {exception.Message}");
                    return false;
                }
            });
        }
    }
}
