using NorveVia.Platform.NativeInterop.Eka.SafeBanking;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.SafeBanking.UrlList.Model
{
    /// <summary>
    /// Url information.
    /// </summary>
    public sealed class UrlInfo
    {
        /// <summary>
        /// Exposes the fields of UserUrlSettings under UI names and keeps the source object as
        /// well.
        /// </summary>
        public UrlInfo(UserUrlSettings urlSettings)
        {
            Guard.ArgumentIsNotNull(urlSettings, null, nameof(urlSettings));

            UrlSettings = urlSettings;

            Url = urlSettings.Url;

            // Title is exposed as Comment. RestoreUrlConfirmation passes it back as the comment
            // when it re-adds the URL.
            Comment = urlSettings.Title;
            StartAction = urlSettings.StartAction;
        }

        public UserUrlSettings UrlSettings { get; }

        /// <summary>
        /// Gets the url.
        /// </summary>
        public string Url { get; }

        /// <summary>
        /// Gets the page comment.
        /// </summary>
        public string Comment { get; }

        /// <summary>
        /// Gets the browser start action.
        /// </summary>
        public StartAction StartAction { get; }
    }
}
