/*
 * Turns one blocked website visit or one blocked file download into a report entry with a display
 * name, a local event time, a record id and a set of block reasons. Each constructor copies the
 * event's fields and builds the reasons through the matching GetBlockReasons overload. Downloads
 * map their content category to one download reason. Websites map each of their categories to a
 * category reason, with duplicates dropped. A conversion failure is traced as a warning and falls
 * back to the generic WebsiteCategory reason, so construction still succeeds. CompareTo orders
 * items newest first, with the event id breaking ties.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.Kis.UI.Reports.DataAccess.ParentalControl;
using NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using FileContentCategory = NorveVia.Platform.NativeInterop.Eka.ParentalControl.FileContentCategory;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Internet;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Internet
{
    /// <summary>
    /// An item blocked by parental control rules.
    /// </summary>
    public sealed class BlockedItem : IComparable<BlockedItem>
    {
        #region Constructors

        /// <summary>
        /// Website visits set IsBlockedDownload to false, which BlockedItemViewModel relies on to
        /// offer adding or editing a website rule.
        /// </summary>
        public BlockedItem(WebsiteEvent blockEvent)
        {
            Guard.ArgumentIsNotNull(blockEvent, "blockEvent");

            // Name must be assigned before GetBlockReasons runs, because its warning messages
            // include Name.
            Name = blockEvent.Url;
            IsBlockedDownload = false;
            BlockReasons = new ObservableCollection<BlockedItemBlockReason>(GetBlockReasons(blockEvent));
            EventTime = blockEvent.Timestamp.ToLocalTimeSafe();
            EventId = blockEvent.Id;
        }

        public BlockedItem(FileDownloadEvent blockEvent)
        {
            Guard.ArgumentIsNotNull(blockEvent, "blockEvent");

            // As in the website constructor, Name is set first so the trace messages in
            // GetBlockReasons can name the file.
            Name = blockEvent.FileName;
            IsBlockedDownload = true;
            BlockReasons = new ObservableCollection<BlockedItemBlockReason>(GetBlockReasons(blockEvent));
            EventTime = blockEvent.Timestamp.ToLocalTimeSafe();
            EventId = blockEvent.Id;
        }

        #endregion


        #region Public properties

        public string Name { get; private set; }
        public ObservableCollection<BlockedItemBlockReason> BlockReasons { get; private set; }
        public bool IsBlockedDownload { get; private set; }
        public DateTime EventTime { get; private set; }
        public long EventId { get; private set; }

        #endregion


        #region Public methods

        /// <summary>
        /// Compares by EventTime and then by EventId, and negates the result so that later events
        /// sort first. For example, an item at 10:00 compared with one at 09:00 gives 1, which is
        /// returned as -1, so the 10:00 item comes first. Items with the same time and the same id
        /// compare as 0, whatever their kind, so a SortedSet keeps only one of them.
        /// </summary>
        public int CompareTo(BlockedItem other)
        {
            Guard.ArgumentIsNotNull(other, "other");

            int result = Comparer<DateTime>.Default.Compare(this.EventTime, other.EventTime);
            if (result == 0)
            {
                result = Comparer<long>.Default.Compare(EventId, other.EventId);
            }
            return -result;
        }

        #endregion


        #region Private methods

        /// <summary>
        /// Always yields exactly one reason. The category starts as None, so a failed conversion
        /// reaches the default branch and gives WebsiteCategory. Any category other than the four
        /// listed does the same.
        /// </summary>
        private IEnumerable<BlockedItemBlockReason> GetBlockReasons(FileDownloadEvent blockEvent)
        {
            FileContentCategory fileCategory = FileContentCategory.None;
            try
            {
                fileCategory = WebsiteCategoriesConveter.GetFileContentCategory(blockEvent.ContentCategory);
            }
            catch (Exception)
            {
                ParCtrlTrace.Tracer.TraceWarning($"Unknown category 0x{blockEvent.ContentCategory:X} is skipped for blocked item {Name}");
            }

            switch (fileCategory)
            {
                case FileContentCategory.Application:
                    return new[] { BlockedItemBlockReason.DownloadApplication };

                case FileContentCategory.Audio:
                    return new[] { BlockedItemBlockReason.DownloadAudio };

                case FileContentCategory.Video:
                    return new[] { BlockedItemBlockReason.DownloadVideo };

                case FileContentCategory.Archive:
                    return new[] { BlockedItemBlockReason.DownloadArchive };

                default:
                    return new[] { BlockedItemBlockReason.WebsiteCategory };
            }
        }

        /// <summary>
        /// Each converted category goes through GetBlockReason, and Distinct collapses categories
        /// that end in the same reason. For example, two unrecognised categories both become
        /// WebsiteCategory and leave a single entry. ToList forces the enumeration inside the try,
        /// so conversion errors thrown during enumeration are also caught here. An empty category
        /// sequence gives an item with no reasons.
        /// </summary>
        private IEnumerable<BlockedItemBlockReason> GetBlockReasons(WebsiteEvent blockEvent)
        {
            try
            {
                IEnumerable<WebsiteCategory> websiteCategories = WebsiteCategoriesConveter.GetWebsiteCategories(blockEvent.Categories);
                return websiteCategories.Select(c => GetBlockReason(c)).Distinct().ToList();
            }
            catch (Exception)
            {
                ParCtrlTrace.Tracer.TraceWarning($"Unknown category 0x{blockEvent.Categories:X} is skipped for blocked item {Name}");
                // If the whole category set cannot be converted, the item still gets the single
                // generic reason.
                return new[] { BlockedItemBlockReason.WebsiteCategory };
            }
        }

        /// <summary>
        /// The category is converted in two steps, first to an intermediate value and then to
        /// UIWebsitesCategory. If either step throws, category stays Unknown and ends in the
        /// default branch.
        /// </summary>
        private BlockedItemBlockReason GetBlockReason(WebsiteCategory blockedCategory)
        {
            UIWebsitesCategory category = UIWebsitesCategory.Unknown;
            try
            {
                category = WebsiteCategoriesConveter.GetWebsiteCategory(WebsiteCategoriesConveter.GetWebsiteCategory(blockedCategory));
            }
            catch (Exception)
            {
                ParCtrlTrace.Tracer.TraceWarning($"Unknown category 0x{blockedCategory:X} is skipped for blocked item {Name}");
            }

            // Each of the sixteen listed UI categories has its own reason. Unknown and every
            // unlisted category fall back to the generic WebsiteCategory.
            switch (category)
            {
                case UIWebsitesCategory.Adult:
                    return BlockedItemBlockReason.WebsiteCategoryAdult;
                case UIWebsitesCategory.IllegalSoftware:
                    return BlockedItemBlockReason.WebsiteCategoryIllegalSoftware;
                case UIWebsitesCategory.Drugs:
                    return BlockedItemBlockReason.WebsiteCategoryDrugs;
                case UIWebsitesCategory.Violence:
                    return BlockedItemBlockReason.WebsiteCategoryViolence;
                case UIWebsitesCategory.ExplicitLanguage:
                    return BlockedItemBlockReason.WebsiteCategoryExplicitLanguage;
                case UIWebsitesCategory.Weapons:
                    return BlockedItemBlockReason.WebsiteCategoryWeapons;
                case UIWebsitesCategory.Gambling:
                    return BlockedItemBlockReason.WebsiteCategoryGambling;
                case UIWebsitesCategory.InternetMedia:
                    return BlockedItemBlockReason.WebsiteCategoryInternetMedia;
                case UIWebsitesCategory.ECommerce:
                    return BlockedItemBlockReason.WebsiteCategoryECommerce;
                case UIWebsitesCategory.AnonymousProxyServers:
                    return BlockedItemBlockReason.WebsiteCategoryAnonymousProxyServers;
                case UIWebsitesCategory.Games:
                    return BlockedItemBlockReason.WebsiteCategoryGames;
                case UIWebsitesCategory.Job:
                    return BlockedItemBlockReason.WebsiteCategoryJob;
                case UIWebsitesCategory.Religion:
                    return BlockedItemBlockReason.WebsiteCategoryReligion;
                case UIWebsitesCategory.News:
                    return BlockedItemBlockReason.WebsiteCategoryNews;
                case UIWebsitesCategory.Sexuality:
                    return BlockedItemBlockReason.WebsiteCategorySexuality;
                case UIWebsitesCategory.SexuallyExplicit:
                    return BlockedItemBlockReason.WebsiteCategorySexuallyExplicit;
                default:
                    return BlockedItemBlockReason.WebsiteCategory;
            }
        }

        #endregion
    }
}
