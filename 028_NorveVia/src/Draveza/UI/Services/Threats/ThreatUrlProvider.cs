using NorveVia.UI.Core.Help;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Threats;

namespace NorveVia.Kis.UI.Services.Threats
{
    /// <summary>
    /// Providers threats links.
    /// </summary>
    public class ThreatUrlProvider : IThreatUrlProvider
    {
        #region Fields

        private readonly BaseTemplateUrlResolver _templateUrlResolver;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ThreatUrlProvider"/> class.
        /// </summary>
        /// <param name="templateUrlResolver">The static threats links provider.</param>
        public ThreatUrlProvider(BaseTemplateUrlResolver templateUrlResolver)
        {
            Guard.ArgumentIsNotNull(templateUrlResolver, nameof(templateUrlResolver));

            _templateUrlResolver = templateUrlResolver;
        }

        #endregion

        #region IThreatUrlProvider implementation

        /// <summary>
        /// Virus list threats link.
        /// </summary>
        /// <param name="threatName">The name of the threat.</param>
        /// <param name="hash">The hash for the threat.</param>
        /// <param name="itemPath">The path to the virus scanning item</param>
        /// <returns>The virus list threats link.</returns>
        public string VirusListThreatLink(string threatName, string hash, string itemPath)
        {
            // The template is looked up by this method's name, and the anonymous object's property
            // names become the parameter names. Renaming either changes the link. The mode is the
            // item path with ".ThreatsList" appended, e.g. "Scan" gives "Scan.ThreatsList".
            return _templateUrlResolver.ResolveUrl(
                BaseTemplateUrlResolver.GetLink(nameof(VirusListThreatLink)),
                BaseTemplateUrlResolver.CreateParameters(new
                                                         {
                                                             threatName,
                                                             hash,
                                                             mode = itemPath + ".ThreatsList"
                                                         }));
        }

        /// <summary>
        /// Gets the link on cryptojacking descriptions.
        /// </summary>
        /// <returns>The link on cryptojacking descriptions.</returns>
        public string CryptojackingInfoLink()
        {
            // The help topic key is this method's name, so renaming the method changes which topic
            // is found.
            return HelpProvider.HelpInfo.GetHelpPath(HelpProvider.HelpInfo.GetTopicId(nameof(CryptojackingInfoLink)));
        }

        /// <summary>
        /// Gets the link on "Add to Exclusions" advertising descriptions.
        /// </summary>
        /// <returns>The link on "Add to Exclusions" advertising descriptions.</returns>
        public string AddToExclusionsAdvertisingInfoLink()
        {
            // This link uses a fixed topic key that differs from the method name, so it stays the
            // same if the method is renamed.
            return HelpProvider.HelpInfo.GetHelpPath(
                HelpProvider.HelpInfo.GetTopicId("SpecialAlertAddToExclusionsAdvertising"));
        }

        #endregion
    }
}
