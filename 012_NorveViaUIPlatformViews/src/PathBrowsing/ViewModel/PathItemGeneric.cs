using System.Runtime.CompilerServices;
using NorveVia.UI.Core.Collections;

namespace NorveVia.UI.Platform.Views.PathBrowsing.ViewModel
{
   /// <summary>
   /// Self-referencing generic so that Paths holds children of the same concrete type.
   /// </summary>
   public abstract class PathItemGeneric<T> : PathItemBase
      where T : PathItemGeneric<T>
   {
      public string FullPath { get; set; }

      public BulkObservableCollection<T> Paths
      {
         get => _paths;

         set
         {
            _paths = value;
            RaisePropertyChanged();
         }
      }

      private BulkObservableCollection<T> _paths;
   }
}
