/*
 * Holds one link's display name and the command it runs. The constructor rejects a blank name or a
 * null action and wraps the action in a DelegateCommand.
 */
using System;
using System.Windows.Input;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Core.Visuals.Controls.HyperlinkSequenceControl
{
    public sealed class HyperlinkViewModel : BaseViewModel
    {
        private string _name;

        public HyperlinkViewModel(string name, Action action)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(name, nameof(name) + " must not be null or white space", nameof(name));
            Guard.ArgumentIsNotNull(action, null, nameof(action));

            Name = name;
            Command = new DelegateCommand(action);
        }

        public string Name
        {
            get => _name;
            set
            {
                // Ordinal, case-sensitive comparison: assigning identical text raises no
                // PropertyChanged, while a change in letter case does.
                if (string.CompareOrdinal(_name, value) == 0)
                    return;
                _name = value;
                RaisePropertyChanged(NamePropertyName);
            }
        }

        /// <summary>
        /// HyperlinkSequenceControl uses this as the binding path for link text.
        /// </summary>
        public static string NamePropertyName => nameof(Name);

        public ICommand Command { get; private set; }
    }
}
