/*
 * Presents one website category as a toggle. The UI category maps to a fixed set of native content
 * categories, and the toggle reads as enabled when any of them appear in the shared category list.
 * Setting the toggle logs the change and passes the native categories and the new value to the
 * callback. The getters then read the shared list again, since it is held by reference.
 * IsConsistent reports whether the native categories are all present or all absent.
 */
using System;
using NorveVia.Kis.UI.ParentalControl.Service;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.WebAntivirus;

public class WebsiteCategoryViewModel : BaseViewModel
{
    private static readonly ComponentTracer Trace = ComponentTracer.Get("Settings");

    private readonly IList<ContentCategory> _allCategories;
    private readonly Action<IEnumerable<ContentCategory>, bool> _onCategoriesChanged;
    private readonly IList<ContentCategory> _nativeCategories;

    public WebsiteCategoryViewModel(UIWebsitesCategory category,
        IList<ContentCategory> allCategories,
        Action<IEnumerable<ContentCategory>, bool> onCategoriesChanged)
    {
        Guard.ArgumentIsNotNull(allCategories);
        Guard.ArgumentIsNotNull(onCategoriesChanged);

        WebCategory = category;
        _allCategories = allCategories;
        _onCategoriesChanged = onCategoriesChanged;
        // The mapping is copied once at construction; later reads use this snapshot.
        _nativeCategories = UrlAdvisorCategoriesConverter.GetWebsiteCategories(WebCategory).ToList();
    }

    public UIWebsitesCategory WebCategory { get; }

    public bool IsEnabled
    {
        // One present native category is enough, so a partially present set still reads as
        // enabled.
        get => _nativeCategories.Any(c => _allCategories.Contains(c));
        set
        {
            Trace.TraceInformation(
                $"WebAv: UrlAdvisorSettings.ContentCategories: {WebCategory} [{string.Join(", ", _nativeCategories)}] = {value}");

            // No check against the current value is made, so every assignment calls the callback
            // and raises a notification.
            _onCategoriesChanged(_nativeCategories, value);
            RaisePropertyChanged(nameof(IsEnabled));
        }
    }

    /// <summary>
    /// For native {A, B} with only A in the list, one category is present and one absent, so the
    /// result is false. An empty native set counts as consistent.
    /// </summary>
    public bool IsConsistent => !CategoriesPresentInSettings.Any() || !CategoriesAbsentInSettings.Any();

    public IEnumerable<ContentCategory> CategoriesPresentInSettings => _nativeCategories.Intersect(_allCategories);

    public IEnumerable<ContentCategory> CategoriesAbsentInSettings => _nativeCategories.Except(_allCategories);
}
