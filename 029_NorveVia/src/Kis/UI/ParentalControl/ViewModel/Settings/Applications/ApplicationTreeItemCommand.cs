/*
 * Wraps a relay command with an ApplicationTreeItemCommandType tag set at construction, so an
 * application tree item's commands can be told apart by kind while the base handles execute and
 * can-execute.
 */
using System;
using NorveVia.UI.Core.RelayCommand;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications
{
    public class ApplicationTreeItemCommand : RelayCommand
    {
        /// <summary>
        /// Chains to the three-argument constructor with a predicate that always returns true.
        /// </summary>
        public ApplicationTreeItemCommand(
            ApplicationTreeItemCommandType type, Action executeMethod)
            : this(type, executeMethod, () => true)
        {
        }

        public ApplicationTreeItemCommand(
            ApplicationTreeItemCommandType type, Action executeMethod,
            Func<bool> canExecuteMethod)
            : base(executeMethod, canExecuteMethod)
        {
            Type = type;
        }

        public ApplicationTreeItemCommandType Type { get; private set; }
    }
}
