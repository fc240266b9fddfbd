/*
 * Multi-line editor for folder masks. Each change of MasksListString splits the text into
 * non-empty lines and wraps each one in a MaskedExclusionItem. It also gathers the masks that
 * report IsMaskInvalid into InvalidMasks, one per line.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Core;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.BehaviourDetection
{
    public sealed class MaskedExclusionsList : MaskedExclusionItem
    {
        private string _masksListString;
        public string MasksListString
        {
            get => _masksListString;
            set
            {
                if (SetProperty(ref _masksListString, value))
                {
                    // Typed entries are built with true as the second argument, while items loaded
                    // from settings use false.
                    Exclusions = _masksListString.Split(System.Environment.NewLine, System.StringSplitOptions.RemoveEmptyEntries)
                        .Select(p =>new MaskedExclusionItem(p, true))
                        .ToArray();
                    InvalidMasks = string.Join(System.Environment.NewLine, Exclusions.Where(n => n.IsMaskInvalid)
                            .Select(n => n.Exclusion).ToArray());
                    RaisePropertyChanged(nameof(InvalidMasks));
                    RaisePropertyChanged(nameof(IsAnyMaskInvalid));
                }
            }
        }

        public IEnumerable<MaskedExclusionItem> Exclusions { get; private set; }

        public bool IsAnyMaskInvalid => InvalidMasks.IsNotNullOrWhiteSpace();

        public override bool IsValid()
        {
            // False while Exclusions is still null, before any text is set; an empty array passes.
            return Exclusions?.All(n => n.IsValid()) == true;
        }

        public string InvalidMasks { get; private set; } = string.Empty;
    }
}
