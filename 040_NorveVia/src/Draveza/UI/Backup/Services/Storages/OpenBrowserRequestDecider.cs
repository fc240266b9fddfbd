/*
 * Opens a URL in a browser on behalf of an AskOpenBrowserAction, first appending a locale query
 * parameter taken from the current UI culture. It asks the default-browser provider which browser
 * handles https. When that is Edge, it launches iexplore.exe if one is found on disk, and
 * otherwise hands the URL to the shell. Any exception is passed to ProcessExceptionInViewModel and
 * turns the result into Cancelled; a normal run returns Decided.
 */
using System;
using System.Diagnostics;
using System.IO;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core.Services.DefaultBrowsers;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Localization.Engine;

namespace NorveVia.Kis.UI.Backup.Services.Storages
{
    // Inside the namespace, so Option<T> names the Eka option rather than the UI.Core one.
    using NorveVia.UI.Framework.Eka.Optional;

    public sealed class OpenBrowserRequestDecider
    {
        private static readonly ComponentTracer _tracer = ComponentTracer.Get("Backup");
        private readonly IDefaultBrowserProvider _defaultBrowserProvider;
        
        /// <summary>
        /// Culture prefixes that replace the full culture name, e.g. "zh-Hans-CN" becomes
        /// "zh-Hans"; any other culture, such as "de-DE", is sent unchanged.
        /// </summary>
        private readonly string[] _fixedLocalizations = { "zh-Hans", "zh-Hant" };
        
        public OpenBrowserRequestDecider(IDefaultBrowserProvider defaultBrowserProvider)
        {
            _defaultBrowserProvider = Guard.EnsureArgumentIsNotNull(defaultBrowserProvider);
        }

        public RequestResult HandleOpenBrowserRequest(AskOpenBrowserAction action)
        {
            Guard.ArgumentIsNotNull(action);
            _tracer.TraceInformation($"OpenBrowserRequestDecider.HandleOpenBrowserRequest({action.URL})");

            var url = action.URL + GetLocalizationUrlParameter();

            // Error is cleared before launching, and neither the success path nor the catch block
            // sets it again.
            action.Error = 0;

            try
            {
                // Only the handler registered for the https scheme is consulted; the Edge check
                // depends on that answer alone.
                var browserType = _defaultBrowserProvider.GetDefaultBrowser(Uri.UriSchemeHttps);

                if (browserType == BrowserType.Edge)
                {
                    var iePath = string.Empty;
                    if (Environment.Is64BitOperatingSystem)
                    {
                        // On 64-bit Windows the 32-bit copy under %ProgramFiles(x86)% is tried
                        // first, and %ProgramW6432% is tried only when that file is absent; Do
                        // assigns iePath only when a path was found, so it stays empty otherwise.
                        GetInternetExplorer32Path().Otherwise(() => GetInternetExplorer64Path()).Do(ieFoundPath => iePath = ieFoundPath);
                    }
                    else
                    {
                        // A 32-bit system has one Program Files folder, so only %ProgramFiles% is
                        // checked.
                        GetInternetExplorerPath().Do(ieFoundPath => iePath = ieFoundPath);
                    }

                    if (string.IsNullOrEmpty(iePath))
                    {
                        _tracer.TraceInformation("Failed to find IE for Edge");
                        // Neither IE location existed, so the URL goes through the shell like any
                        // other default browser.
                        OpenDefaultBrowser(url);
                    }
                    else
                    {
                        _tracer.TraceInformation($"Using IE for Edge {iePath}");
                        // The localized URL is the single command-line argument to iexplore.exe.
                        Process.Start(iePath, url);
                    }
                }
                else
                {
                    OpenDefaultBrowser(url);
                }

                _tracer.TraceInformation($"OpenBrowserRequestDecider.HandleOpenBrowserRequest: Decided");
                return RequestResult.Decided;
            }
            catch (Exception e)
            {
                // Exceptions from the provider, the file checks or Process.Start all end here, and
                // the request becomes Cancelled.
                e.ProcessExceptionInViewModel();
                _tracer.TraceInformation($"OpenBrowserRequestDecider.HandleOpenBrowserRequest: Cancelled");
                return RequestResult.Cancelled;
            }
        }

        /// <summary>
        /// With UseShellExecute and the URL as the file name, the shell opens it with the handler
        /// registered for its scheme instead of trying to run it as an executable.
        /// </summary>
        private void OpenDefaultBrowser(string url)
        {
            var psi = new ProcessStartInfo(url)
            {
                UseShellExecute = true,
                Verb = "open",
            };

            Process.Start(psi);
        }

        private string GetLocalizationUrlParameter()
        {
            var localization = GetLocalization();
            // An empty or null culture yields no parameter, so the URL never ends in a bare
            // "&locale=".
            return string.IsNullOrEmpty(localization) ? "" : $"&locale={localization}";
        }

        private string GetLocalization()
        {
            var localization = LocalizationPropertiesManager.Culture;
            foreach (var fixedLocalization in _fixedLocalizations)
            {
                if (localization.StartsWith(fixedLocalization))
                {
                    localization = fixedLocalization;
                    break;
                }
            }

            return localization;
        }

        /// <summary>
        /// Each IE lookup returns Some only when iexplore.exe exists at the expanded location, and
        /// None otherwise.
        /// </summary>
        private Option<string> GetInternetExplorerPath()
        {
            var filePath = Path.Combine(
                Environment.ExpandEnvironmentVariables("%ProgramFiles%"),
                @"Internet Explorer\iexplore.exe");

            return File.Exists(filePath) ? Option.Some(filePath) : Option<string>.None;
        }

        private Option<string> GetInternetExplorer32Path()
        {
            var filePath = Path.Combine(
                Environment.ExpandEnvironmentVariables("%ProgramFiles(x86)%"),
                @"Internet Explorer\iexplore.exe");

            return File.Exists(filePath) ? Option.Some(filePath) : Option<string>.None;
        }

        private Option<string> GetInternetExplorer64Path()
        {
            var filePath = Path.Combine(
                Environment.ExpandEnvironmentVariables("%ProgramW6432%"),
                @"Internet Explorer\iexplore.exe");

            return File.Exists(filePath) ? Option.Some(filePath) : Option<string>.None;
        }
    }
}
