/*
 * Groups a Rule with its CustomCategory, an allowing flag, a module-control flag and an array of
 * existing names, as plain settable properties with no validation.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl
{
    public class RuleContext
    {
        public Rule Rule { get; set; }

        public CustomCategory Category { get; set; }

        public bool IsAllowingRule { get; set; }

        public bool EnableControlModules { get; set; }
     
        public string[] ExistingNames { get; set; }
    }
}
