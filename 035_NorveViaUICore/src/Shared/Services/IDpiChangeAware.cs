namespace NorveVia.UI.Core.Shared.Services
{
    using NorveVia.UI.Shared.Wpf;

    /// <summary>
    /// An element that redraws itself for a screen scaling; OriginalDpiBehavior hands it the window's original one.
    /// </summary>
    public interface IDpiChangeAware
    {
        void OnDpiChanged(Dpi dpi);
    }
}
