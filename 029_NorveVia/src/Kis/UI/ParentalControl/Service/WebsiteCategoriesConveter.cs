/*
 * Static lookup tables translate between the category enums of the settings UI, the native interop
 * layer and the report database. UI website categories map to sequences of native categories, and
 * a reverse search maps native categories back. Report file-content and website categories map to
 * native ones, and a bit mask from the reports is unpacked into report website categories. Most
 * lookups index a dictionary directly, so a value missing from its table throws
 * KeyNotFoundException.
 */
using NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Websites;
using NorveVia.Kis.UI.Reports.DataAccess.ParentalControl;
using NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics;
using EkaFileContentCategory = NorveVia.Platform.NativeInterop.Eka.ParentalControl.FileContentCategory;
using WebsiteCategory = NorveVia.Platform.NativeInterop.Enums.ParentalControl.WebsiteCategory;
using FileContentCategory = NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.FileContentCategory;

namespace NorveVia.Kis.UI.ParentalControl.Service
{
    using System.Collections.Generic;
    using System.Linq;

    public static class WebsiteCategoriesConveter
    {
        /// <summary>
        /// Each UI category maps to a sequence of native categories; every sequence here holds one
        /// element, and Unknown is wrapped with WrapCollection. The reverse lookup searches these
        /// sequences, so a native category listed under two UI categories resolves to the first
        /// entry found.
        /// </summary>
        private static readonly Dictionary<UIWebsitesCategory, IEnumerable<WebsiteCategory>> 
            WebsiteCategoryMapping = 
                new Dictionary<UIWebsitesCategory, IEnumerable<WebsiteCategory>>
                    {
                        { UIWebsitesCategory.Adult                      , new[] { WebsiteCategory.Adult                     } }, { UIWebsitesCategory.SexEducation            , new[] { WebsiteCategory.SexEducation           } },
                        { UIWebsitesCategory.Violence                   , new[] { WebsiteCategory.Violence                  } }, { UIWebsitesCategory.Weapons                 , new[] { WebsiteCategory.Weapons                } },
                        { UIWebsitesCategory.Gambling                   , new[] { WebsiteCategory.Gambling                  } }, { UIWebsitesCategory.Drugs                   , new[] { WebsiteCategory.Drugs                  } },
                        { UIWebsitesCategory.Obscene                    , new[] { WebsiteCategory.Obscene                   } }, { UIWebsitesCategory.Terrorism               , new[] { WebsiteCategory.Terrorism              } },
                        { UIWebsitesCategory.Swearing                   , new[] { WebsiteCategory.Swearing                  } }, { UIWebsitesCategory.Chats                   , new[] { WebsiteCategory.Chats                  } },
                        { UIWebsitesCategory.InstantMessaging           , new[] { WebsiteCategory.InstantMessaging          } }, { UIWebsitesCategory.ForumsBlogsBulletinBoards, new[] { WebsiteCategory.ForumsBlogsBulletinBoards } },
                        { UIWebsitesCategory.WebMailInternetOffice      , new[] { WebsiteCategory.WebMailInternetOffice     } }, { UIWebsitesCategory.OnlineGames             , new[] { WebsiteCategory.OnlineGames            } },
                        { UIWebsitesCategory.NewsVideos                 , new[] { WebsiteCategory.NewsVideos                } }, { UIWebsitesCategory.OnlineRadio             , new[] { WebsiteCategory.OnlineRadio            } },
                        { UIWebsitesCategory.Anonymizers                , new[] { WebsiteCategory.Anonymizers               } }, { UIWebsitesCategory.Torrents                , new[] { WebsiteCategory.Torrents               } },
                        { UIWebsitesCategory.NetStorages                , new[] { WebsiteCategory.NetStorages               } }, 
                        { UIWebsitesCategory.SocialNetwork              , new[] { WebsiteCategory.SocialNetwork             } },
                        { UIWebsitesCategory.Unknown                    , WebsiteCategory.Unknown      .WrapCollection() } 
                    };
        private static readonly Dictionary<UIWebsitesCategory, string> WebsiteCategoryHelpIndex =
                new Dictionary<UIWebsitesCategory, string>
                    {
                    };
        /// <summary>
        /// The names differ between the two enums: Photo maps to Image and Audio maps to Music. Any
        /// value not listed throws on lookup.
        /// </summary>
        private static readonly Dictionary<FileContentCategory, EkaFileContentCategory> 
            FileContentCategoryFromSql = 
                new Dictionary<FileContentCategory, EkaFileContentCategory>
                    {
                        { FileContentCategory.Document, EkaFileContentCategory.Document },
                        { FileContentCategory.Photo   , EkaFileContentCategory.Image    },
                        { FileContentCategory.Video   , EkaFileContentCategory.Video    },
                        { FileContentCategory.Audio   , EkaFileContentCategory.Music    },
                        { FileContentCategory.Archive , EkaFileContentCategory.Archive  },
                    };
        /// <summary>
        /// Both News and Video map to NewsVideos, so this table is many-to-one and cannot be
        /// inverted by simply swapping keys and values.
        /// </summary>
        private static readonly Dictionary<NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory, WebsiteCategory> WebsiteCategoryFromSql =
            new Dictionary<NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory, WebsiteCategory>
                {
                    {NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory.Unknown, WebsiteCategory.Unknown},
                    {NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory.Adult, WebsiteCategory.Adult},
                    {NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory.Anonymizers, WebsiteCategory.Anonymizers},
                    {NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory.Chats, WebsiteCategory.Chats },
                    {NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory.Drugs, WebsiteCategory.Drugs },
                    {NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory.Gambling, WebsiteCategory.Gambling },
                    {NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory.InstantMessaging, WebsiteCategory.InstantMessaging },
                    {NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory.NetStorages, WebsiteCategory.NetStorages },
                    {NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory.News, WebsiteCategory.NewsVideos },
                    {NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory.Obscene, WebsiteCategory.Obscene },
                    {NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory.OnlineGames, WebsiteCategory.OnlineGames },
                    {NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory.Radio, WebsiteCategory.OnlineRadio },
                    {NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory.ForumsBlogsBulletinBoards, WebsiteCategory.ForumsBlogsBulletinBoards },
                    {NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory.SexEducation, WebsiteCategory.SexEducation },
                    {NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory.Swearing, WebsiteCategory.Swearing },
                    {NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory.Terrorism, WebsiteCategory.Terrorism },
                    {NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory.Torrents, WebsiteCategory.Torrents },
                    {NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory.Video, WebsiteCategory.NewsVideos },
                    {NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory.SocialNetwork, WebsiteCategory.SocialNetwork },
                    {NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory.WebMailInternetOffice, WebsiteCategory.WebMailInternetOffice },
                    {NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory.Weapons, WebsiteCategory.Weapons },
                    {NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory.Violence, WebsiteCategory.Violence }
                };

        /// <summary>
        /// The lookup indexes the table directly, so a UI category not in the table throws.
        /// </summary>
        public static IEnumerable<WebsiteCategory> GetWebsiteCategories(
            UIWebsitesCategory category)
        {
            return WebsiteCategoryMapping[category];
        }

        /// <summary>
        /// This searches every sequence for the native category. If no entry contains it, the
        /// result is UIWebsitesCategory.Adult rather than an error.
        /// </summary>
        public static UIWebsitesCategory GetWebsiteCategory(WebsiteCategory category)
        {
            return 
                WebsiteCategoryMapping.Any(c => c.Value.Contains(category)) 
                    ? WebsiteCategoryMapping.FirstOrDefault(c => c.Value.Contains(category)).Key
                    : UIWebsitesCategory.Adult;
        }

        public static string GetWebsiteCategoryHelpIndex(UIWebsitesCategory category)
        {
            return WebsiteCategoryHelpIndex[category];
        }

        /// <summary>
        /// The lookup indexes the table directly, so a category not listed throws.
        /// </summary>
        public static EkaFileContentCategory GetFileContentCategory(FileContentCategory category)
        {
            return FileContentCategoryFromSql[category];
        }

        /// <summary>
        /// The lookup indexes the table directly, so a report category not listed throws; News and
        /// Video both come back as NewsVideos.
        /// </summary>
        public static WebsiteCategory GetWebsiteCategory(NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory category)
        {
            return WebsiteCategoryFromSql[category];
        }

        /// <summary>
        /// The mask is read bit by bit, where bit 0 stands for enum value 1, bit 1 for value 2, and
        /// so on. For example, 5 (binary 101) gives values 1 and 3. A mask of zero or any negative
        /// mask yields a list holding only Unknown.
        /// </summary>
        public static List<NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory> GetWebsiteCategories(long categories)
        {
            if (categories < 1)
                return new List<NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory> { NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory.Unknown };
            List<NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory> websiteCategories = new List<NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory>();
            // The mask is shifted right until it reaches zero while i counts up, so the highest
            // set bit decides how many steps run. The cast does not check that i names a defined
            // member.
            for (int i = 1; categories > 0; i++, categories >>= 1)
                if ((categories & 1) != 0)
                    websiteCategories.Add((NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory)i);
            if (!websiteCategories.Any())
            {
                websiteCategories = new List<NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory>();
                websiteCategories.Add(NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics.WebsiteCategory.Unknown);
            }

            return websiteCategories;
        }
    }
}
