using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;

namespace NorveVia.Kis.UI.Services.CollapseFactProvider;

/// <summary>
/// Provides access to saving and loading statistics of the current news being collapsed
/// </summary>
public interface ICollapseFactProvider
{
  void Save<TCustomizableItem>(TCustomizableItem content) where TCustomizableItem : CustomizableItem;
  void Reset<TCustomizableItem>() where TCustomizableItem : CustomizableItem;
  bool IsCollapsed<TCustomizableItem>(TCustomizableItem content) where TCustomizableItem : CustomizableItem;
}
