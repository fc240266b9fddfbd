using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.WebControl
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.Settings;

    /// <summary>
    /// One row of the web access rules list: the rule it shows, with its on/off state and verdict
    /// editable in the row. The list writes each change back to the settings rule.
    /// </summary>
    public sealed class AccessRuleItem : EnableListItemBase
    {
        private Verdict _verdict;

        public AccessRuleItem(Rule rule, Settings settings)
        {
            OriginalRule = Guard.EnsureArgumentIsNotNull(rule);
            Guard.ArgumentIsNotNull(settings);

            Enabled = rule.Enabled;
            _verdict = rule.Verdict;
        }

        public Rule OriginalRule { get; }

        public Verdict Verdict
        {
            get => _verdict;
            set
            {
                if (_verdict == value)
                {
                    return;
                }

                _verdict = value;
                RaisePropertyChanged(nameof(Verdict));
            }
        }

        public override bool IsValid() => true;
    }
}
