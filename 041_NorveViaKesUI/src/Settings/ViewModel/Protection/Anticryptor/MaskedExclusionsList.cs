/*
 * Parses a multi-line mask text into enabled MaskedExclusionItem objects and reports the masks
 * that fail validation. Setting MasksListString rebuilds Exclusions and InvalidMasks together.
 * IsValid then needs at least one mask, and every mask must be valid.
 */
using System.Collections.Generic;
using System.Linq;

using NorveVia.Kes.UI.Services.Validators;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.UiKit.Compatibility;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Anticryptor
{
    public sealed class MaskedExclusionsList: MaskedExclusionItem
    {
        public string MasksListString
        {
            get => _masksListString;

            set
            {
                if (this.SetProperty(ref _masksListString, value, nameof(MasksListString)))
                {
                    // Every parsed mask starts enabled; empty lines are dropped.
                    Exclusions = _masksListString.Split(System.Environment.NewLine, System.StringSplitOptions.RemoveEmptyEntries)
                        .Select(p => new MaskedExclusionItem(p, enabled: true))
                        .ToArray();

                    InvalidMasks = string.Join(System.Environment.NewLine,
                        Exclusions.Where(n => n.IsMaskInvalid).Select(n => n.Exclusion).ToList());

                    RaisePropertyChanged(nameof(InvalidMasks));
                    RaisePropertyChanged(nameof(IsAnyMaskInvalid));
                }
            }
        }

        public IReadOnlyCollection<MaskedExclusionItem> Exclusions { get; private set; }

        public string InvalidMasks { get; private set; } = string.Empty;

        public bool IsAnyMaskInvalid
        {
            get => InvalidMasks.IsNotNullOrWhiteSpace();
        }

        public MaskedExclusionsList() { }

        /// <summary>
        /// Unlike the computer list, no masks means invalid: Exclusions stays null until
        /// MasksListString first changes, and an empty array also yields false.
        /// </summary>
        public override bool IsValid() => Exclusions != null && Exclusions.Any() && Exclusions.All(m => m.IsValid());

        private string _masksListString;
    }
}
