/*
 * Lookless WPF control whose appearance comes from the default style keyed by its own type.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Encryption.View.Controls;

public class VaultListItem : Control
{
    static VaultListItem()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(VaultListItem), new FrameworkPropertyMetadata(typeof(VaultListItem)));
    }
}
