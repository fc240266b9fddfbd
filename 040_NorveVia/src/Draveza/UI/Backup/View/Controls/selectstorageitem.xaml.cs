/*
 * Lookless control whose whole appearance comes from a theme style keyed by its own type.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.Controls
{
    public class SelectStorageItem : Control
    {
        static SelectStorageItem()
        {
            // Without this override, WPF would keep using the base Control style key and never
            // find a template for this type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SelectStorageItem), new FrameworkPropertyMetadata(typeof(SelectStorageItem)));
        }
    }
}
