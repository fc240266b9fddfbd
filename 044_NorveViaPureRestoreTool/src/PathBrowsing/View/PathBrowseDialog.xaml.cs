/*
 * Code-behind for the path-browse dialog; its constructor only builds the interface declared in
 * the matching XAML and adds no logic of its own.
 */
using System.Windows.Interop;
using NorveVia.Pure.RestoreTool.Configuration.CleanUp;
using NorveVia.Pure.RestoreTool.PathBrowsing.ViewModel;
using NorveVia.UI.Core.Visuals.Controls.AutoCompleteTextBox;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox;
using NorveVia.UI.Framework.FileSystem;

namespace NorveVia.Pure.RestoreTool.PathBrowsing.View
{
   public partial class PathBrowseDialog
   {
      public PathBrowseDialog()
      {
         InitializeComponent();
      }
   }
}
