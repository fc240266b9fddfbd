using NorveVia.Kis.UI.Settings.ViewModel.Protection.DoNotTrack;
using NorveVia.UI.Framework.Exceptions;

namespace NorveVia.Kis.UI.Settings.Service
{
    public sealed partial class DntSitesProvider
    {
        /// <summary>
        /// The native getter of each site list.
        /// </summary>
        private GetSitesNIDelegate GetSitesNIProvider(SiteType siteType)
        {
            switch (siteType)
            {
                case SiteType.Partner:
                    return _dntInformation.GetPartnerSites;
                case SiteType.Incompatible:
                    return _dntInformation.GetIncompatibleSites;
                default:
                    throw new UnexpectedValueException(siteType, message: "Site type is unknown.", valueName: nameof(siteType));
            }
        }
    }

    internal static class SiteNameExtensions
    {
        /// <summary>
        /// The name of a site as a list shows it: without surrounding blanks and without the
        /// wildcards of a site mask ("*.example.com/*" shows as "example.com").
        /// </summary>
        public static string CoerceSiteName(this string siteName)
        {
            return siteName.Trim().TrimStart('*', '.').TrimEnd('*', '/');
        }
    }
}
