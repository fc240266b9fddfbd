/*
 * Holds one masked folder exclusion as a list item, with validity computed from the mask text each
 * time it is read.
 */
using NorveVia.Kis.UI.Settings.ViewModel;

using NorveVia.Kes.UI.Services.Validators;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Anticryptor
{
    public class MaskedExclusionItem : SwitchableAndCheckableListItemBase
    {
        public MaskedExclusionItem()
        { }

        /// <summary>
        /// enabled defaults to false, so an item built from a mask alone starts disabled.
        /// </summary>
        public MaskedExclusionItem(string exclusion, bool enabled = false)
        {
            _exclusion = exclusion;
            Enabled = enabled;
        }

        public string Exclusion
        {
            get { return _exclusion; }
            set
            {
                // IsMaskInvalid is computed on read, so only its change notification is needed
                // here.
                this.SetProperty(ref _exclusion, value, () => RaisePropertyChanged(nameof(IsMaskInvalid)));
            }
        }

        public bool IsMaskInvalid =>
            !MaskedExclusionValidator.IsValid(_exclusion);

        public override bool IsValid() => !IsMaskInvalid;

        private string _exclusion;
    }
}
