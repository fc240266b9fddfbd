namespace NorveVia.UI.Common
{
    using System;
    using NorveVia.UI.Core.Services;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;

    /// <summary>
    /// Uses to open url.
    /// </summary>
    public static class WebBrowserLauncher
    {
        /// <summary>
        /// Occurs when url opened.
        /// </summary>
        public static event Action<string> UrlOpened = _ => { };

        /// <summary>
        /// Opens web page in Default browser.
        /// </summary>
        /// <param name="url">Url to open.</param>
        /// <exception cref="ArgumentNullException">url is <c>null</c></exception>
        public static void OpenInDefaultBrowserAsync(string url)
        {
            _launcher.OpenInDefaultBrowserAsync(url);
        }

        /// <summary>
        /// Opens web page in Default browser.
        /// </summary>
        /// <param name="urlProvider">Provider with url to open.</param>
        /// <exception cref="ArgumentNullException">url is <c>null</c></exception>
        public static void OpenInDefaultBrowserAsync(Func<string> urlProvider)
        {
            Guard.ArgumentIsNotNull(urlProvider);

            // The provider runs synchronously on the caller's thread before the launcher is used.
            var url = urlProvider();
            OpenInDefaultBrowserAsync(url);
        }

        // ReSharper disable once MemberCanBePrivate.Local
        private static readonly Lazy<IWebBrowserLauncher> _webBrowserLauncherLazy = new Lazy<IWebBrowserLauncher>(GetLauncher);

        /// <summary>
        /// Static initializers run in textual order, so the Lazy field must stay declared above
        /// this one. Reading Value here resolves the launcher when the type initializes, not on
        /// first open. An unregistered launcher then surfaces as a TypeInitializationException.
        /// </summary>
        private static readonly IWebBrowserLauncher _launcher = _webBrowserLauncherLazy.Value;
        
        private static IWebBrowserLauncher GetLauncher()
        {
            var launcher = ServiceLocator.GetService<IWebBrowserLauncher>()
                           ?? throw new InvalidOperationException($"The {nameof(IWebBrowserLauncher)} instance was not registered.");
            // Forwards the launcher's event to this class's static event. Its default empty
            // handler keeps the invocation from hitting null.
            launcher.UrlOpened += url =>
                {
                    UrlOpened(url);
                };

            return launcher;
        }
    }
}
