namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// An item of a navigation menu: shown or not, clickable or not, selected while its view is the
/// current one; clicking it navigates to its view.
/// </summary>
public interface INavigationItem
{
    bool IsEnabled { get; }

    bool IsVisible { get; }

    bool IsSelected { get; set; }

    void Navigate();
}
