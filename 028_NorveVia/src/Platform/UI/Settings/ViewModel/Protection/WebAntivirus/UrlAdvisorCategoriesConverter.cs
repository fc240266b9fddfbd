/*
 * Maps each website category shown in the UI to the finer content categories it covers, through a
 * fixed static table; GetWebsiteCategories is a single lookup in it.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.WebAntivirus
{
    public static class UrlAdvisorCategoriesConverter
    {
        /// <summary>
        /// Eight UI categories map to 21 content categories in total, with Pornography the largest
        /// at seven. No content category appears under more than one UI category, and the table is
        /// not modified after it is built.
        /// </summary>
        private static readonly IDictionary<UIWebsitesCategory, IEnumerable<ContentCategory>>
            ContentCategoryMapping = new Dictionary<UIWebsitesCategory, IEnumerable<ContentCategory>>
            {
                {
                    UIWebsitesCategory.Pornography, new[]
                    {
                        ContentCategory.Adult,
                        ContentCategory.Erotic,
                        ContentCategory.Pornography,
                        ContentCategory.NudeNatural,
                        ContentCategory.RelatedProducts,
                        ContentCategory.SexEducation,
                        ContentCategory.IntimateApparel
                    }
                },
                {
                    UIWebsitesCategory.Alcohol, new[]
                    {
                        ContentCategory.Alcohol
                    }
                },
                {
                    UIWebsitesCategory.Arms, new[]
                    {
                        ContentCategory.WeaponsOfObject,
                        ContentCategory.WeaponAndExplosives,
                        ContentCategory.HandToHandCombat
                    }
                },
                {
                    UIWebsitesCategory.HateHostilityFascism, new[]
                    {
                        ContentCategory.Racism,
                        ContentCategory.Occultism,
                        ContentCategory.OccultismPsychics,
                        ContentCategory.Extremism
                    }
                },
                {
                    UIWebsitesCategory.Gambling, new[]
                    {
                        ContentCategory.Gambling
                    }
                },
                {
                    UIWebsitesCategory.Drugs, new[]
                    {
                        ContentCategory.Drugs,
                        ContentCategory.Medication
                    }
                },
                {
                    UIWebsitesCategory.Tobacco, new[]
                    {
                        ContentCategory.SmokingCigarets,
                        ContentCategory.SmokingPipes
                    }
                },
                {
                    UIWebsitesCategory.Violence, new[]
                    {
                        ContentCategory.Violence
                    }
                }
            };

        /// <summary>
        /// For example, Drugs yields Drugs and Medication, and Alcohol yields only Alcohol. A
        /// UIWebsitesCategory value with no entry makes the dictionary indexer throw
        /// KeyNotFoundException instead of returning an empty sequence.
        /// </summary>
        public static IEnumerable<ContentCategory> GetWebsiteCategories(UIWebsitesCategory category)
        {
            // The returned sequence is the array stored in the table itself, not a copy.
            return ContentCategoryMapping[category];
        }
    }
}
