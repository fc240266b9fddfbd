/*
 * Wraps a native rule Attribute as a checkable list item. The constructor splits it into a
 * priority, a principals view model and an allowed-operations collection view model.
 * ToNativeAttribute puts those parts back together into a new Attribute. A rule counts as valid
 * only with at least one principal and a default-schedule entry.
 */
using NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using System.Diagnostics;
using System.Linq;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.DeviceTypes
{
    public sealed class RuleAttributeViewModel : CheckableListItemBase
    {
        private int _priority;

        public RuleAttributeViewModel(Attribute attribute, DeviceType deviceType, Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings settings)
        {
            attribute.ArgumentIsNotNull();

            DeviceType = deviceType;

            // The native uint priority is held as int and cast back in ToNativeAttribute, so a
            // priority of 5 round-trips as 5.
            _priority = (int)attribute.RulePriority;

            Principals = new PrincipalsViewModel(attribute.Principals);
            AllowedOperations = new AllowedOperationsCollectionViewModel(attribute.AllowedOperations, settings, deviceType);
        }

        public DeviceType DeviceType { get; }

        public int Priority
        {
            get => _priority;
            set
            {
                // An unchanged value returns early, which avoids both a trace line and a
                // PropertyChanged notification.
                if (_priority == value)
                {
                    return;
                }

                Trace.TraceInformation($"{nameof(Priority)}: {_priority} -> {value}");
                _priority = value;
                RaisePropertyChanged(nameof(Priority));
            }
        }

        public PrincipalsViewModel Principals { get; }
        public AllowedOperationsCollectionViewModel AllowedOperations { get; }

        /// <summary>
        /// A rule needs at least one principal and an entry for the default schedule. This is why
        /// the edit view model never lets that entry be deleted.
        /// </summary>
        public override bool IsValid() => Principals.Principals.Any() &&
            AllowedOperations.Any(o => o.IsDefaultSchedule);

        public Attribute ToNativeAttribute()
        {
            // A new Attribute is built on each call, with principals and operations added in the
            // order of their view models.
            var attribute = new Attribute() { RulePriority = (uint)Priority };
            attribute.Principals.AddRange(
                Principals.Principals.Select(principalVm => principalVm.ToNativePrincipal()).ToList());
            attribute.AllowedOperations.AddRange(
                AllowedOperations.Select(operationVm => operationVm.ToNativeAllowedOperations()).ToList());

            return attribute;
        }

     }
}
