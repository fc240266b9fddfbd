using System;
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Core.Exceptions;
using NorveVia.UI.Core.ExtendedRelayCommands;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications
{
    /// <summary>
    /// Base tree entry: by default it is allowed, cannot be deleted and has no commands. Subclasses
    /// override the state and deletion checks.
    /// </summary>
    public class ApplicationTreeItem : BaseViewModel
    {
        private readonly Lazy<ObservableCollection<ApplicationTreeItemCommand>> _commands;

        public ApplicationTreeItem()
        {                        
            // Lazy builds the collection once, on first access, and later reads return the same
            // instance. GetCommands is private, so the collection always starts empty.
            _commands = new Lazy<ObservableCollection<ApplicationTreeItemCommand>>(() => new ObservableCollection<ApplicationTreeItemCommand>(GetCommands()));
        }

        /// <summary>
        /// Recomputed on every read. This property raises no change notification of its own.
        /// </summary>
        public ApplicationTreeItemState ItemState
        {
            get
            {
                return GetItemState();
            }
        }

        public ObservableCollection<ApplicationTreeItemCommand> Commands
        {
            get 
            {
                return _commands.Value;
            }
        }

        public bool HasCommands
        {
            get
            {
                // Reflects the collection's current contents, which may have been added after
                // creation.
                return Commands.Any();
            }
        }

        public bool CanBeDeleted
        {
            get
            {
                return CanItemBeDeleted();
            }
        }

        /// <summary>
        /// Gets the item state.
        /// </summary>
        /// <returns>Item state</returns>
        protected virtual ApplicationTreeItemState GetItemState()
        {
            return ApplicationTreeItemState.IsAllowed;
        }

        /// <summary>
        /// Determines whether item can be deleted.
        /// </summary>
        /// <returns>True if selected item can be deleted, otherwise false.</returns>
        protected virtual bool CanItemBeDeleted()
        {
            return false;            
        }

        /// <summary>
        /// Gets the commands available for the item; none are available.
        /// </summary>
        /// <returns>An empty sequence of commands</returns>
        private System.Collections.Generic.IEnumerable<ApplicationTreeItemCommand> GetCommands()
        {
            return Enumerable.Empty<ApplicationTreeItemCommand>();
        }
    }
}
