using System.IO;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.SystemInfo;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Localizer;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Images;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;
using NorveVia.UI.Framework.UiKit.Theme;

namespace NorveVia.UI.Core.Toasts
{
    /// <summary>
    /// Provides information for launching of Win10 toast.
    /// </summary>
    public sealed class Win10ToastData : DefaultWinAppToastDataBase
    {
        /// <summary>
        /// Default logo for toast.
        /// </summary>
        public const string DefaultLogo = "toast_logo.png";

        /// <summary>
        /// Default scope with toast content.
        /// </summary>
        public const string DefaultScope = "Toasts";

        private IImageLocalizer _imageLocalizer;
        private string _logo;

        /// <summary>
        /// Initializes a new instance of the <see cref="Win10ToastData"/> class.
        /// </summary>
        /// <param name="caption">Caption for toast.</param>
        /// <param name="description">Description for toast.</param>
        /// <param name="launchUri">Tile's launchUri that will be used when toast is activated.</param>
        public Win10ToastData(LocExtension caption, LocExtension description, string launchUri)
            : base(caption, description, launchUri)
        {
            // Every constructor runs this after the base constructor so each instance starts with
            // a logo and image path.
            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Win10ToastData"/> class.
        /// </summary>
        /// <param name="caption">Caption for toast.</param>
        /// <param name="description">Description for toast.</param>
        /// <param name="launchUri">Tile's launchUri that will be used when toast is activated.</param>
        /// <param name="statId">Statistic's ID on toast.</param>
        public Win10ToastData(LocExtension caption, LocExtension description, string launchUri, string statId)
            : base(caption, description, launchUri, statId)
        {
            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Win10ToastData"/> class.
        /// </summary>
        /// <param name="caption">Caption for toast.</param>
        /// <param name="component">UX component for toast.</param>
        /// <param name="description">Description for toast.</param>
        /// <param name="launchUri">Tile's launchUri that will be used when toast is activated.</param>
        public Win10ToastData(
            LocExtension caption,
            LocExtension component,
            LocExtension description,
            string launchUri)
            : base(caption, component, description, launchUri)
        {
            Initialize();
        }

        /// <summary>
        /// Gets or sets logo for toast.
        /// </summary>
        public string Logo
        {
            get => _logo;
            set
            {
                // The field must be assigned before GetImagePath runs, because that method
                // resolves the image from Logo rather than from its argument.
                _logo = value;
                ImagePath = GetImagePath(_logo);
            }
        }

        private string GetImagePath(string fileName)
        {
            // A null, empty or whitespace logo name is rejected, so the property cannot be
            // cleared.
            Guard.ArgumentIsNotNullOrWhiteSpace(fileName);
            Guard.IsNotNull(_imageLocalizer);

            var imageUri = _imageLocalizer.GetUri(Logo);

            // The resolved image must exist on disk at its local path before its URI is handed to
            // the toast.
            Guard.Assert(File.Exists(imageUri.LocalPath));

            return imageUri.AbsoluteUri;
        }

        private void Initialize()
        {
            // This must come before Logo is assigned, since GetImagePath guards that the localizer
            // is not null.
            _imageLocalizer = LocalizationManager.GetLocalizer<IImageLocalizer>(DefaultScope);

            string receivedLogo = $"Toast_Logo_Os{ThemeName.Default}.png";

            // Before Windows 11 the logo name stays built from ThemeName.Default, whatever the
            // system theme is.
            if (OperatingSystemInfo.IsWin11OrHigher)
            {
                IThemeManager themeManager = ServiceLocator.GetService<IThemeManager>();
                string windowsSystemTheme = themeManager.SystemTheme.ToString();
                receivedLogo = $"Toast_Logo_Os{windowsSystemTheme}.png";
            }

            // Any theme without its own image in the Toasts scope falls back to DefaultLogo.
            if (!(_imageLocalizer as ILocalizer).ContainsKey(receivedLogo))
            {
                receivedLogo = DefaultLogo;
            }

            // Assigned through the property so ImagePath is always computed alongside the logo.
            Logo = receivedLogo;
        }
    }
}
