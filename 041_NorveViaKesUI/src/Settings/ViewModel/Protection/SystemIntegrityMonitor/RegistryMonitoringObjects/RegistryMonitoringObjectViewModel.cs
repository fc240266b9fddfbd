/*
 * Wraps a RegistryMonitoringObject as a list item, turning its path and value name into display
 * text and back through the explicit cast. The path gets the recursive marker from RecursivePath,
 * and an empty value name is shown as a localized placeholder, which the cast turns back into an
 * empty name. Identity for EqualTo and GetHashCode comes from the Guid string built from key,
 * option and the nested flag.
 */
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.SystemIntegrityMonitor.RegistryMonitoringObjects
{
    public sealed class RegistryMonitoringObjectViewModel : SwitchableAndCheckableListItemBase
    {
        private static string EmptyValueName =>
            LocalizedResourcesProvider.GetResourceString("RegistryOptionEmptyValue", "SystemIntegrityMonitor", false);

        public RegistryMonitoringObjectViewModel(RegistryMonitoringObject registryMonitoringObject)
        {
            Guard.ArgumentIsNotNull(registryMonitoringObject, nameof(registryMonitoringObject));

            Key = RecursivePath.AddRecursiveTagIfNeed(registryMonitoringObject);
            Option = ValueNameToOption(registryMonitoringObject.ValueName);
            IncludingNestedKeys = registryMonitoringObject.Recursive;
            ObjectType = registryMonitoringObject.ObjectType;
        }

        /// <summary>
        /// A composite text rather than a GUID, e.g. "HKLM\Soft\**;Run;True". ObjectType is not
        /// part of it, so items that differ only in type count as equal.
        /// </summary>
        public string Guid => $"{Key};{Option};{IncludingNestedKeys}";
        public string Key { get; set; }
        public string Option { get; set; }
        public bool IncludingNestedKeys { get; set; }
        public RegistryMonitoringObjectType ObjectType { get; set; }

        public static explicit operator RegistryMonitoringObject(RegistryMonitoringObjectViewModel item)
        {
            Guard.ArgumentIsNotNull(item, nameof(item));

            var result = new RegistryMonitoringObject
            {
                Path = RecursivePath.CutRecursiveTagIfNeed(item.Key),
                ValueName = OptionToValueName(item.Option),
                Recursive = item.IncludingNestedKeys,
                ObjectType = item.ObjectType
            };

            return result;
        }

        public override bool IsValid()
        {
            return !string.IsNullOrWhiteSpace(Key);
        }

        public bool EqualTo(RegistryMonitoringObjectViewModel other)
        {
            if (other == null)
            {
                return false;
            }

            return string.Equals(Guid, other.Guid, StringComparison.Ordinal);
        }

        public override int GetHashCode()
        {
            return Guid.GetHashCode();
        }

        private static string OptionToValueName(string value)
        {
            // Any option equal to the current localized placeholder text becomes an empty value
            // name, including a real value that happens to have that name.
            return value.Equals(EmptyValueName, StringComparison.CurrentCulture) ? string.Empty : value;
        }

        private static string ValueNameToOption(string value)
        {
            return string.IsNullOrEmpty(value) ? EmptyValueName : value;
        }
    }
}
