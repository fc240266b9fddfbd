/*
 * Holds one printer access rule being edited: whether printing is allowed, its priority and the
 * principals it applies to. It is built either with defaults from a principal list or from a
 * native Attribute that must carry exactly one allowed-operations entry. ToAttribute turns it back
 * into an attribute of that same single-entry shape, so a rule survives a round trip through
 * settings. Property changes raise notifications that the containing printer list watches.
 */
using System.Diagnostics;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.Common;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.DeviceTypes
{
    /// <summary>
    /// Printer device type access rule
    /// </summary>
    public class PrintAccessRuleViewModel : SwitchableAndCheckableListItemBase
    {
        private bool _allowPrint;
        private int _priority;

        public PrintAccessRuleViewModel(IList<Principal> principals)
        {
            // New rules start with printing allowed and priority 1.
            AllowPrint = true;
            Priority = 1;
            PrincipalsViewModel = new PrincipalsViewModel(principals);
        }

        /// <summary>
        /// Starts from the defaults of the principal-list constructor, then overwrites AllowPrint
        /// and Priority with the values stored in the attribute.
        /// </summary>
        public PrintAccessRuleViewModel(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Attribute attribute) : this(attribute.Principals)
        {
            Guard.ArgumentIsNotNull(attribute);
            Guard.Assert(attribute.AllowedOperations.Count == 1, "settingsItem.AllowedOperations", "attribute.AllowedOperations.Count == 1");
            
            var allowedOperations = attribute.AllowedOperations.GuardedSingle();
            // The AllowWrite flag of the single allowed-operations entry is what this rule treats
            // as the print permission.
            AllowPrint = allowedOperations.AllowWrite;
            // RulePriority is unsigned in the native attribute; ToAttribute casts it back to uint.
            Priority = (int)attribute.RulePriority;
        }

        /// <summary>
        /// Allow print flag
        /// </summary>
        public bool AllowPrint
        {
            get => _allowPrint;
            // Notifies on every assignment, even when the value is unchanged, unlike Priority
            // below.
            set
            {
                _allowPrint = value;
                RaisePropertyChanged(nameof(AllowPrint));
            }
        }

        /// <summary>
        /// Access rule priority
        /// </summary>
        public int Priority
        {
            get => _priority;
            set
            {
                // Only a real change is traced and notified, so setting the same priority again
                // does nothing.
                if (_priority != value)
                {
                    Trace.TraceInformation($"Priority: {_priority} -> {value}");
                    
                    _priority = value;
                    RaisePropertyChanged(nameof(Priority));
                }
            }
        }

        public PrincipalsViewModel PrincipalsViewModel { get; }

        #region ISettingsItem<PrintAccessRule> implementation

        /// <inheritdoc />
        public override bool IsValid() => PrincipalsViewModel.Principals.Any();

        /// <summary>
        /// Create Settings item from list item
        /// </summary>
        public NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Attribute ToAttribute()
        {
            // Each principal is converted to its native form before being copied into the new
            // attribute.
            var principals = PrincipalsViewModel.Principals.Select(p => p.ToNativePrincipal()).ToList();
            var attribute = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Attribute()
            {
                RulePriority = (uint) Priority
            };
            attribute.Principals.AddRange(principals);
            // Always exactly one entry, always enabled, matching the single-entry shape the
            // attribute constructor requires.
            attribute.AllowedOperations.Add(new AllowedOperations
            {
                Enabled = true,
                AllowWrite = AllowPrint
            });
            return attribute;
        }

        #endregion

        /// <summary>
        /// A single string of all principals; the parent list compares rules by this string.
        /// </summary>
        public string Principals => PrincipalsViewModel.ConcatenetedPrincipals;
    }
}
