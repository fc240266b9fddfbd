/*
 * A confirmation request for a dialog where the user ticks template variables. The constructor
 * copies the available variables into a list of VariableViewModel items. It also hooks each item's
 * PropertyChanged so that CanCommit is announced again. SelectedVariables yields the names of the
 * ticked items in list order, and CanCommit holds while at least one item is ticked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using NorveVia.Kes.UI.MessageTemplates.ViewModel;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kes.UI.MessageTemplates.Interaction
{
    public sealed class SelectVariablesRequest : ConfirmationObject
    {
        public SelectVariablesRequest(Action onConfirmed, IEnumerable<TemplateVariable> availableVariables)
            : base(onConfirmed, null)
        {
            // A null sequence throws here, before any copying.
            Guard.ArgumentIsNotNull(availableVariables, null, nameof(availableVariables));

            Variables = availableVariables.Select(v =>
                new VariableViewModel(v.Variable, v.Description)).ToList();
            // Any property change on an item re-raises CanCommit, not only a change to Checked.
            Variables.ForEach(v => v.PropertyChanged +=
                (_, __) => RaisePropertyChanged(nameof(CanCommit)));
        }

        public ICollection<VariableViewModel> Variables { get; }

        public IEnumerable<string> SelectedVariables =>
            Variables.Where(v => v.Checked).Select(v => v.Variable);

        public bool CanCommit => Variables.Any(v => v.Checked);
    }
}
