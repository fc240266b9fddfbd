namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.Common
{
    using System.Collections.Generic;
    using System.Windows.Media;

    using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;

    using NorveVia.UI.Framework.Guards;

    /// <summary>
    /// The icon of each kind of file, shown for a file or group before its own thumbnail is
    /// loaded; null for a kind it has no icon for.
    /// </summary>
    public sealed class DefaultIconProvider
    {
        private readonly IReadOnlyDictionary<FileType, ImageSource> _icons;

        public DefaultIconProvider(IReadOnlyDictionary<FileType, ImageSource> icons)
        {
            Guard.ArgumentIsNotNull(icons, nameof(icons));
            _icons = icons;
        }

        public ImageSource GetIcon(FileType type) => _icons.TryGetValue(type, out var icon) ? icon : null;
    }
}
