/*
 * Pairs an icon file path with an image that loads on first use. A shared default picture is used
 * when the path is empty, the file does not exist, or loading returns null.
 */
using System;
using System.IO;
using System.Windows.Media;

namespace NorveVia.Kis.UI.Services.User
{
    public sealed class UserAccountIcon
    {
        /// <summary>
        /// The default picture loads once, on first need, and all instances share it.
        /// </summary>
        private static readonly Lazy<ImageSource> _defaultUserPicture = new Lazy<ImageSource>(() => UserIconRetriever.LoadUserIcon(UserIconRetriever.GetDefaultUserIconPath()));
        private readonly Lazy<ImageSource> _iconImage;

        public UserAccountIcon() : this(string.Empty) { }

        public UserAccountIcon(string iconPath)
        {
            IconPath = iconPath;
            // Loading waits until Image is first read, and the result is cached for later reads.
            _iconImage = new Lazy<ImageSource>(() => GetImage(iconPath));
        }

        public string IconPath { get; private set; }

        public ImageSource Image => _iconImage?.Value;

        public static ImageSource GetImage(string iconPath)
        {
            if (!IconPathIsValid(iconPath))
            {
                return _defaultUserPicture.Value;
            }

            return UserIconRetriever.LoadUserIcon(iconPath) ?? _defaultUserPicture.Value;
        }

        private static bool IconPathIsValid(string iconPath) =>
            !string.IsNullOrEmpty(iconPath) && File.Exists(iconPath);
    }
}
