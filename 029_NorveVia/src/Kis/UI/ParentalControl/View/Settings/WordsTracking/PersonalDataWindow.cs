/*
 * Window that only loads its content from markup when constructed.
 */
using System.Windows;

namespace NorveVia.Kis.UI.ParentalControl.View.Settings.WordsTracking;

public partial class PersonalDataWindow: Window
{
  public PersonalDataWindow()
  {
    InitializeComponent();
  }
}
