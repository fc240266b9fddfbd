/*
 * Wraps one exclusion string as a checkable list row whose validity check always succeeds.
 */
using NorveVia.Platform.UI.Settings.ViewModel;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.AntiFingerprinting
{
    public sealed class AfpExclusionItem : CheckableListItemBase
    {
        public AfpExclusionItem(string exclusion)
        {
            Value = exclusion;
        }

        public string Value { get; }

        public override bool IsValid()
        {
            return true;
        }
    }
}
