/*
 * List control; construction only loads the layout from its markup.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.ParentalControl.View.Settings.WordsTracking;

public partial class PersonalDataList: UserControl
{
  public PersonalDataList()
  {
    InitializeComponent();
  }
}
