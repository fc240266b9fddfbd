/*
 * Builds localized text explaining why a website was blocked, from a collection of block reasons.
 * The constructor loads comma and dot separators from the ParentalControl scope. Convert sorts
 * each reason into either a standalone reason or a website category. Each reason is localized
 * through a key built from its enum name, and category names are placed into a one-category or
 * several-categories template. The Localize helpers create LocExtension objects in the same scope;
 * one overload binds a parameter value into the template.
 */
namespace NorveVia.Kis.UI.ParentalControl.Converters
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;

    using NorveVia.UI.Framework.Guards;
    using NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Internet;
    using NorveVia.UI.Framework.UiKit.Localization;
    using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;
    using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;
    using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;

    public class WebsiteBlockReasonConverter : ResourceConverterExtension
    {
        /// <summary>
        /// The same scope is used for the separators and for every resource key built below.
        /// </summary>
        private const string Scope = "ParentalControl";

        /// <summary>
        /// The separators are read once per converter instance. The comma joins category names, and
        /// the dot joins and ends the standalone reasons.
        /// </summary>
        private readonly string _comma;
        private readonly string _dot;

        public WebsiteBlockReasonConverter()
        {
            var localizer = LocalizationManager.GetLocalizer<IStringLocalizer>(Scope);

            this._comma = localizer.GetString("BlockReason_Comma", null);
            this._dot = localizer.GetString("BlockReason_Dot", null);
        }

        protected override object Convert(object key)
        {
            Guard.ArgumentIsNotNull(key, null, "key");
            // The key must be an ObservableCollection of block reasons; any other collection type
            // fails this guard.
            Guard.ArgumentIsInstanceOfType<ObservableCollection<BlockedItemBlockReason>>(key, "key of invalid type is provided", "key");

            var blockReasons = (ObservableCollection<BlockedItemBlockReason>) key;

            // An empty collection is rejected here, so the code below always has at least one
            // reason.
            Guard.Assert(blockReasons.Any(), "no block reasons is provided", "blockReasons.Any()");

            if (blockReasons.Count == 1)
            {
                var blockReason = blockReasons[0];

                // A single standalone reason returns its own localized text. A single category
                // reason is wrapped in the one-category template. A reason in neither list leaves
                // the switch and reaches the final return.
                switch (blockReason)
                {
                    case BlockedItemBlockReason.AntiBanner:
                    case BlockedItemBlockReason.HttpErrorForbidden:
                    case BlockedItemBlockReason.HttpErrorUnsupportedMediaType:
                    case BlockedItemBlockReason.HttpErrorProtocolViolation:
                    case BlockedItemBlockReason.HttpErrorSecurityFailed:
                    case BlockedItemBlockReason.HttpErrorContentLengthLimitExceeded:
                    case BlockedItemBlockReason.HttpCategorizationRestrictedForUrl:
                    case BlockedItemBlockReason.HttpNewUrlsRestrictedForCurrentAccountType:
                    case BlockedItemBlockReason.HttpAuthenticationRequired:
                    case BlockedItemBlockReason.HttpInvalidResourceName:
                    case BlockedItemBlockReason.HttpFileTypeRestricted:
                    case BlockedItemBlockReason.HttpUnknowServeError:
                    case BlockedItemBlockReason.HttpNetworkReadTimeoutError:
                    case BlockedItemBlockReason.HttpNetworkConnectTimeoutError:
                    case BlockedItemBlockReason.HttpResponseCodeUnsupported:
                    case BlockedItemBlockReason.HttpResponseErrorToClient:
                    case BlockedItemBlockReason.HttpDownloadBlockedByUser:
                    case BlockedItemBlockReason.HttpAdultSiteIntoSearchQuery:
                    case BlockedItemBlockReason.TRUSTED:
                        return LocalizeBlockReason(blockReason);
                    case BlockedItemBlockReason.WebCategory:
                    case BlockedItemBlockReason.CategoryManual:
                    case BlockedItemBlockReason.CategoryAdult:
                    case BlockedItemBlockReason.CategoryViolence:
                    case BlockedItemBlockReason.CategoryWeapons:
                    case BlockedItemBlockReason.CategoryGambling:
                    case BlockedItemBlockReason.CategoryDrugs:
                    case BlockedItemBlockReason.CategoryObscene:
                    case BlockedItemBlockReason.CategoryTerrorism:
                    case BlockedItemBlockReason.CategorySwearing:
                    case BlockedItemBlockReason.CategoryChats:
                    case BlockedItemBlockReason.CategoryInstantMessaging:
                    case BlockedItemBlockReason.CategoryForumsBlogBulletins:
                    case BlockedItemBlockReason.CategoryNews:
                    case BlockedItemBlockReason.CategoryOnlineGame:
                    case BlockedItemBlockReason.CategoryRadio:
                    case BlockedItemBlockReason.CategoryDownloadAccelerator:
                    case BlockedItemBlockReason.CategoryInternetAnonymizer:
                    case BlockedItemBlockReason.CategoryTorrents:
                    case BlockedItemBlockReason.CategoryFileStorages:
                        // The result is a LocExtension rather than a string; the localized
                        // category name becomes its Category parameter.
                        return Localize("BlockReason_WebsiteOneCategory", "Category", LocalizeBlockReason(blockReason));
                }
            }
            else
            {
                // blockReasonByCategories collects the category names, and blockReason2 collects
                // the standalone reasons. Both start empty so that the first item of each is added
                // without a separator.
                var blockReasonByCategories = string.Empty;
                var blockReason2 = string.Empty;

                // Reasons are appended in collection order, and a repeated reason is appended
                // again. Reasons listed in neither group are skipped.
                foreach (var blockReason in blockReasons)
                    switch (blockReason)
                    {
                        case BlockedItemBlockReason.AntiBanner:
                        case BlockedItemBlockReason.HttpErrorForbidden:
                        case BlockedItemBlockReason.HttpErrorUnsupportedMediaType:
                        case BlockedItemBlockReason.HttpErrorProtocolViolation:
                        case BlockedItemBlockReason.HttpErrorSecurityFailed:
                        case BlockedItemBlockReason.HttpErrorContentLengthLimitExceeded:
                        case BlockedItemBlockReason.HttpCategorizationRestrictedForUrl:
                        case BlockedItemBlockReason.HttpNewUrlsRestrictedForCurrentAccountType:
                        case BlockedItemBlockReason.HttpAuthenticationRequired:
                        case BlockedItemBlockReason.HttpInvalidResourceName:
                        case BlockedItemBlockReason.HttpFileTypeRestricted:
                        case BlockedItemBlockReason.HttpUnknowServeError:
                        case BlockedItemBlockReason.HttpNetworkReadTimeoutError:
                        case BlockedItemBlockReason.HttpNetworkConnectTimeoutError:
                        case BlockedItemBlockReason.HttpResponseCodeUnsupported:
                        case BlockedItemBlockReason.HttpResponseErrorToClient:
                        case BlockedItemBlockReason.HttpDownloadBlockedByUser:
                        case BlockedItemBlockReason.HttpAdultSiteIntoSearchQuery:
                        case BlockedItemBlockReason.TRUSTED:
                            // A dot separator is placed before every standalone reason except the
                            // first.
                            blockReason2 = string.Format("{0}{1}{2}", blockReason2,
                                string.IsNullOrEmpty(blockReason2) ? string.Empty : this._dot, LocalizeBlockReason(blockReason));
                            break;
                        case BlockedItemBlockReason.WebCategory:
                        case BlockedItemBlockReason.CategoryManual:
                        case BlockedItemBlockReason.CategoryAdult:
                        case BlockedItemBlockReason.CategoryViolence:
                        case BlockedItemBlockReason.CategoryWeapons:
                        case BlockedItemBlockReason.CategoryGambling:
                        case BlockedItemBlockReason.CategoryDrugs:
                        case BlockedItemBlockReason.CategoryObscene:
                        case BlockedItemBlockReason.CategoryTerrorism:
                        case BlockedItemBlockReason.CategorySwearing:
                        case BlockedItemBlockReason.CategoryChats:
                        case BlockedItemBlockReason.CategoryInstantMessaging:
                        case BlockedItemBlockReason.CategoryForumsBlogBulletins:
                        case BlockedItemBlockReason.CategoryNews:
                        case BlockedItemBlockReason.CategoryOnlineGame:
                        case BlockedItemBlockReason.CategoryRadio:
                        case BlockedItemBlockReason.CategoryDownloadAccelerator:
                        case BlockedItemBlockReason.CategoryInternetAnonymizer:
                        case BlockedItemBlockReason.CategoryTorrents:
                        case BlockedItemBlockReason.CategoryFileStorages:
                            // A comma separator is placed before every category name except the
                            // first.
                            blockReasonByCategories = string.Format("{0}{1}{2}", blockReasonByCategories,
                                string.IsNullOrEmpty(blockReasonByCategories)
                                    ? string.Empty
                                    : this._comma, LocalizeBlockReason(blockReason));
                            break;
                    }

                // With no category reasons, the standalone text is returned as a plain string
                // ending in a dot separator, and no template is used. If no reason matched either
                // group, the result is an empty string.
                if (string.IsNullOrEmpty(blockReasonByCategories))
                    return string.Format("{0}{1}",
                    blockReason2,
                    string.IsNullOrEmpty(blockReason2)
                        ? string.Empty
                        : this._dot);
                
                // The category names come first, then the standalone reasons, each group closed by
                // a dot when standalone reasons exist. For example, CategoryAdult, CategoryDrugs
                // and AntiBanner give L(CategoryAdult) + comma + L(CategoryDrugs) + dot +
                // L(AntiBanner) + dot.
                var reason = string.Format("{0}{1}{2}{3}",
                    blockReasonByCategories,
                    string.IsNullOrEmpty(blockReason2)
                        ? string.Empty
                        : this._dot,
                    blockReason2,
                    string.IsNullOrEmpty(blockReason2)
                        ? string.Empty
                        : this._dot);

                // The combined text is passed as the Categories parameter of the
                // several-categories template.
                return Localize("BlockReason_WebsiteSomeCategories", "Categories", reason);
            }

            // This is reached only when a single reason belongs to neither case list; the
            // collection itself is returned.
            return key;
        }


        /// <summary>
        /// The resource key is "BlockReason_" plus the enum member name; for example, CategoryNews
        /// gives "BlockReason_CategoryNews". The value is resolved to a string at once so it can be
        /// concatenated.
        /// </summary>
        private static string LocalizeBlockReason(BlockedItemBlockReason blockReason)
        {
            return Localize("BlockReason_" + blockReason.ToString()).ProvideConstantStringValue();
        }
        
        private static LocExtension Localize(
            string resourceKey)
        {
            return 
                new LocExtension(resourceKey, Scope);
        }

        /// <summary>
        /// The parameter value reaches the template through a Binding whose Source is the given
        /// string, which fills the placeholder named by parameterName.
        /// </summary>
        private static LocExtension Localize(
            string resourceKey,
            string parameterName,
            string paramaterValue)
        {
            return 
                new LocExtension(resourceKey, Scope) { Param = new LocParameter(parameterName) { ParamSource = new System.Windows.Data.Binding {Source = paramaterValue} } };
        }
    }
}
