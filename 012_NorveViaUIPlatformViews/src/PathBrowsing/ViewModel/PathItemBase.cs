using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Platform.Views.PathBrowsing.ViewModel
{
   /// <summary>
   /// Common state for a lazily loaded tree node; children are filled by LoadChildren.
   /// </summary>
   public abstract class PathItemBase : BaseViewModel, ILazyTreeItem
   {
      public abstract void LoadChildren();

      public string Name { get; protected set; }

      public object Icon { get; protected set; }

      public bool IsLoading
      {
         get { return _isLoading; }
         set
         {
            if (_isLoading == value)
               return;

            _isLoading = value;
            RaisePropertyChanged();
         }
      }

      public bool IsSemiTransparent { get; protected set; }

      /// <summary>
      /// Raises change notification on every set, even when the value is the same.
      /// </summary>
      public bool HasChildren
      {
         get => _hasChildren;
         protected set
         {
            _hasChildren = value;
            RaisePropertyChanged();
         }
      }

      public bool IsExpanded
      {
         get => _isExpanded;
         set
         {
            _isExpanded = value;
            RaisePropertyChanged();
         }
      }

      private bool _isExpanded;
      private bool _isLoading;
      private bool _hasChildren;
   }
}
