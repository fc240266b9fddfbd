/*
 * Exposes the web-control black/white list from settings as an editable list by telling the
 * generic base where its items live and how to compare them.
 */
namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Internet;

using NorveVia.Kis.UI.ParentalControl.ViewModel.AggregateSettings.Utils;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ParentalControl;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core;
using JetBrains.Annotations;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;

public sealed class WebsiteExclusionList : EditableSettingsList<WebControlBlackWhiteListItem>
{
    /// <summary>
    /// The base gets a selector for settings.WebControl.BlackWhiteList and a comparer that matches
    /// items by Name through WebsiteUrlHelpers.AreEqualUrls; hashes come from Name.GetHashCode,
    /// with a null Name hashing to 0.
    /// </summary>
    public WebsiteExclusionList([NotNull] ISettingsManager settingsManager, [NotNull] ISettingsApplier settingsApplier, [NotNull] IUserIdRetriever userIdRetriever)
        : base(settingsManager, settingsApplier, userIdRetriever, getItemsList: static (settings) => settings.WebControl.BlackWhiteList,
            new GenericEqualityComparer<WebControlBlackWhiteListItem>(
                static (x, y) => WebsiteUrlHelpers.AreEqualUrls(x.Name, y.Name),
                static x => x.Name == null ? 0 : x.Name.GetHashCode()))
    {
    }
}
