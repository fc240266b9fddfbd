// The restore tool's PathTreeModel (044 PathBrowsing/ViewModel), in the namespace that this assembly's path
// browser and the products' view launchers use.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Platform.Views.PathBrowsing.ViewModel
{
   public class PathTreeModel<T> : BaseViewModel, ITreeModel
      where T : PathItemGeneric<T>
   {
      private IEnumerable _roots;

      public PathTreeModel(ObservableCollection<T> roots)
      {
         Roots = roots;
      }

      /// <summary>
      /// Reading Roots throws through the guard if the roots were null at construction.
      /// </summary>
      public IEnumerable Roots
      {
         get
         {
            Guard.ArgumentIsNotNull(_roots);
            return _roots;
         }
         private set { _roots = value; }
      }

      public IEnumerable GetChildren(object parent)
      {
         Guard.ArgumentIsNotNull(parent);

         // Objects that are not T have no children, so they show as leaves instead of failing.
         if (!(parent is T pathItem))
            return Enumerable.Empty<T>();

         // A node whose Paths is not loaded yet yields an empty list, never null.
         var children = pathItem.Paths ?? Enumerable.Empty<T>();

         Guard.ArgumentIsNotNull(children);

         return children;
      }
   }
}
