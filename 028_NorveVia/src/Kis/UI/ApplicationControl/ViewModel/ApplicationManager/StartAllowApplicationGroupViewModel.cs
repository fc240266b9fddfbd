/*
 * Represents a tree row for a start-allowed or start-disallowed group of applications. Its
 * file-detail columns are empty strings, and it can be expanded and collapsed. Dropping items onto
 * it runs the move action given at construction.
 */
using System;
using System.Collections.Generic;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.AttachedBehaviors;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Guards.Contracts;
using NorveVia.UI.Framework.Mvvm;

using Guard = NorveVia.UI.Framework.Guards.Guard;


namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager {
    public sealed class
        StartAllowApplicationGroupViewModel : BaseViewModel, IDropTarget<IEnumerable<object>>, IExpandable
    {
        private readonly Action _moveToGroupAction;
        private         bool    _isExpanded;


        public StartAllowApplicationGroupViewModel
            (bool isStartAllowed, Action moveToGroupAction)
        {
            _moveToGroupAction = moveToGroupAction;
            IsStartAllowed     = isStartAllowed;
        }


        public bool                  IsStartAllowed { get; private set; }
        public ApplicationTreeItemType Type => ApplicationTreeItemType.StartAllowPermissionGroup;
        public string FileName    => string.Empty;
        public string Directory   => string.Empty;
        public string Vendor      => string.Empty;
        public string ProductName => string.Empty;
        public string Description => string.Empty;
        public string Version     => string.Empty;


        public bool IsExpanded {
            get => _isExpanded;
            set {
                // Returns early when the value is unchanged, so PropertyChanged is raised only on
                // an actual expand or collapse.
                if (_isExpanded == value) return;
                _isExpanded = value;
                RaisePropertyChanged(nameof(IsExpanded));
            }
        }


        public bool IsAllowedToChangeParent => false;


        /// <summary>
        /// The dropped items are not inspected. Which applications move, and where, is left
        /// entirely to the action supplied by the creator.
        /// </summary>
        public void Drop(IEnumerable<object> draggable) => _moveToGroupAction.Invoke();
    }
}
