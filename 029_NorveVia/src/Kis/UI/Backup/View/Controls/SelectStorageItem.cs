/*
 * Declares a templated control that takes its look from a theme style keyed to its own type.
 */
using System.Windows;
using System.Windows.Controls;


namespace NorveVia.Kis.UI.Backup.View.Controls;

public class SelectStorageItem : Control
{
  static SelectStorageItem()
  {
    DefaultStyleKeyProperty.OverrideMetadata(typeof(SelectStorageItem), new FrameworkPropertyMetadata(typeof(SelectStorageItem)));
  }
}
