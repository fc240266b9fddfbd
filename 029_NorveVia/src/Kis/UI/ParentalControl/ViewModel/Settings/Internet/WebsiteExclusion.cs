using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Internet
{
  /// <summary>
  /// The website entry being added or edited in <see cref="WebsitesExclusionsViewModel"/>.
  /// </summary>
  public sealed class WebsiteExclusion : BaseViewModel
  {
    public WebsiteExclusion(WebControlBlackWhiteListItem nativeItem)
    {
      NativeItem = Guard.EnsureArgumentIsNotNull(nativeItem, nameof(nativeItem));
    }

    public WebControlBlackWhiteListItem NativeItem { get; }
  }
}
