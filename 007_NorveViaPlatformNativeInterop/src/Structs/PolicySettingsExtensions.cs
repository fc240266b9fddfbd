using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Policy checks on Prague settings: which fields the administrator's policy enforces.
    /// </summary>
    public static class PolicySettingsExtensions
    {
        /// <summary>
        /// A field is mandatory when the policy enforces it: its bit is set in MandatoriedFields,
        /// the bit being the field's number in the struct's native descriptor, counted from the low
        /// bit of the first byte. A missing mask enforces nothing.
        /// </summary>
        public static bool IsMandatory(this PolicySettings settings, string fieldName)
        {
            if (settings == null)
            {
                throw new ArgumentNullException(nameof(settings));
            }

            byte[] mask = settings.MandatoriedFields;
            if (mask == null || mask.Length == 0)
            {
                return false;
            }

            uint field = NativePragueStruct.FieldNumber(NativeStructInfoAttribute.Get(settings.GetType()).Id, fieldName);
            return field / 8 < mask.Length && (mask[field / 8] & (1 << (int)(field % 8))) != 0;
        }
    }
}
