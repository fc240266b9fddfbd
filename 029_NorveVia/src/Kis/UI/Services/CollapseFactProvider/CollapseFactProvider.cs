using System;
using NorveVia.Kis.UI.Services.PersistenceStorage;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Framework.Guards;
using SidebarButtonSettings = NorveVia.Platform.NativeInterop.Eka.Ipm.SidebarButtonSettings;

namespace NorveVia.Kis.UI.Services.CollapseFactProvider;

/// <summary>
/// Keeps the id of the last collapsed content of each collapsible kind in the user's persistent
/// storage: the sidebar button and the mid-term upgrade bar. Other kinds have no stored place.
/// </summary>
public sealed class CollapseFactProvider : ICollapseFactProvider
{
    private readonly IUserPersistenceStorage _userPersistenceStorage;

    public CollapseFactProvider(IUserPersistenceStorage userPersistenceStorage)
    {
        _userPersistenceStorage = Guard.EnsureArgumentIsNotNull(userPersistenceStorage);
    }

    public void Save<TCustomizableItem>(TCustomizableItem content) where TCustomizableItem : CustomizableItem
    {
        Guard.ArgumentIsNotNull(content);
        SetCollapsedContentId<TCustomizableItem>(content.ContentId);
    }

    public void Reset<TCustomizableItem>() where TCustomizableItem : CustomizableItem
    {
        SetCollapsedContentId<TCustomizableItem>(null);
    }

    public bool IsCollapsed<TCustomizableItem>(TCustomizableItem content) where TCustomizableItem : CustomizableItem
    {
        Guard.ArgumentIsNotNull(content);
        var collapsedContentId = GetCollapsedContentId<TCustomizableItem>();
        return !string.IsNullOrEmpty(collapsedContentId)
            && string.Equals(collapsedContentId, content.ContentId, StringComparison.Ordinal);
    }

    private string GetCollapsedContentId<TCustomizableItem>()
    {
        if (typeof(TCustomizableItem) == typeof(SidebarButtonSettings))
        {
            return _userPersistenceStorage.CollapsedSidebarButtonContentId;
        }

        if (typeof(TCustomizableItem) == typeof(MidTermUpgrade))
        {
            return _userPersistenceStorage.CollapsedMidTermUpgradeContentId;
        }

        throw new NotSupportedException($"No collapse fact is stored for {typeof(TCustomizableItem).Name}.");
    }

    private void SetCollapsedContentId<TCustomizableItem>(string contentId)
    {
        if (typeof(TCustomizableItem) == typeof(SidebarButtonSettings))
        {
            _userPersistenceStorage.CollapsedSidebarButtonContentId = contentId;
        }
        else if (typeof(TCustomizableItem) == typeof(MidTermUpgrade))
        {
            _userPersistenceStorage.CollapsedMidTermUpgradeContentId = contentId;
        }
        else
        {
            throw new NotSupportedException($"No collapse fact is stored for {typeof(TCustomizableItem).Name}.");
        }
    }
}
