/*
 * Holds a fixed two-level tree of content categories, in which each root maps to an array of child
 * categories, or to null when it has none. GetRootCategories exposes the roots and GetСhildren the
 * children of one root. Both read the same static dictionary, so a change to the table changes
 * both.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.KscCompatibility;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl;

namespace NorveVia.Kes.UI.WebControl
{
    internal static class ContentCategoryHelper
    {
        public static IEnumerable<ContentCategory> GetRootCategories()
        {
            // The roots are the dictionary keys, and any lookup of children should use one of
            // them.
            return AvailableContentCategories.Keys;
        }

        public static IEnumerable<ContentCategory> GetСhildren(ContentCategory rootCategory)
        {
            ContentCategory[] children;
            if (AvailableContentCategories.TryGetValue(rootCategory, out children))
            {
                // A null array, as for UndesirableSites, becomes an empty sequence, so callers
                // never receive null.
                return children ?? Enumerable.Empty<ContentCategory>();
            }
            // An unknown root is treated as an error rather than given an empty result.
            throw new InvalidOperationException($"Root category '{rootCategory}' not found.");
        }

        /// <summary>
        /// Built once when the class is first used. Keys are the roots and values are their
        /// children.
        /// </summary>
        public static IDictionary<ContentCategory, ContentCategory[]> AvailableContentCategories
        {
            get;
        } = new Dictionary<ContentCategory, ContentCategory[]>
        {
            { ContentCategory.UndesirableSites, null },
            { ContentCategory.DamLibrary,
                new []
                {
                    ContentCategory.ApplicationsOperation,
                    ContentCategory.Crime,
                    ContentCategory.EducationalInstitutions,
                    ContentCategory.EntertainmentEvents,
                    ContentCategory.Governmental,
                    ContentCategory.InformationCensorship,
                    ContentCategory.InformationTechnologiesCompanies,
                    ContentCategory.Racism,
                    ContentCategory.VehicleRegistrationServices
                }
            },
            { ContentCategory.DaldarioCybertraceLibrary,
                new []
                {
                    ContentCategory.AnonymizingProxies,
                    ContentCategory.Botnet,
                    ContentCategory.CommerceAndMarketplaces,
                    ContentCategory.CommunicationsAndSearch,
                    ContentCategory.EntertainmentAndMedia,
                    ContentCategory.HackingWeb,
                    ContentCategory.RealEstateServices
                }
            }
        };
    }
}
