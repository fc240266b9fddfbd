/*
 * Multi-line editor for computer names. Each change of NamesListString splits the text into lines,
 * builds one ComputerNameItem per non-empty line, and keeps the names that report IsHostInvalid as
 * a newline-joined string.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Core;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.BehaviourDetection
{
    public sealed class ComputersListViewModel : ComputerNameItem
    {
        private string _namesListString;
        public string NamesListString
        {
            get => _namesListString;
            set
            {
                if (SetProperty(ref _namesListString, value))
                {
                    // With a Windows line break, "pc1", an empty line, then "pc2" gives two items,
                    // because RemoveEmptyEntries drops the blank line.
                    ComputerNameItems = _namesListString.Split(System.Environment.NewLine, System.StringSplitOptions.RemoveEmptyEntries).Select(n => new ComputerNameItem(n)).ToArray();

                    InvalidHostNames = string.Join(System.Environment.NewLine, ComputerNameItems.Where(n => n.IsHostInvalid).Select(n => n.Name).ToArray());
                    RaisePropertyChanged(nameof(IsAnyHostNameInvalid));
                    RaisePropertyChanged(nameof(InvalidHostNames));
                }
            }
        }

        public IEnumerable<ComputerNameItem> ComputerNameItems { get; private set; }

        public bool IsAnyHostNameInvalid => InvalidHostNames.IsNotNullOrWhiteSpace();

        public override bool IsValid()
        {
            // False until text is first set, since ComputerNameItems starts null; an empty string
            // gives an empty array, which passes.
            return ComputerNameItems?.All(n => n.IsValid()) == true;
        }

        public string InvalidHostNames { get; private set; } = string.Empty;
    }
}
