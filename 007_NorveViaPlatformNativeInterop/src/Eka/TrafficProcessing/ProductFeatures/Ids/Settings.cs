/*
 * Wraps the native intrusion detection settings struct and defines field-by-field equality across
 * its mode flags, ban and notify timing, and its attack filter and exclusion lists.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Initializers;
using NorveVia.Platform.NativeInterop.Eka.Utils.TypeConverters;

// Never edit this file. This file was generated automatically.
#nullable enable
#pragma warning disable CA1031
#pragma warning disable CS1591

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Ids
{
    [NativeStructInfo(Id = 1899483621)]
    public partial class Settings : NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors fix the attribute's id; the protected overloads accept an id
        /// from a subclass.
        /// </summary>
        internal Settings(IStructHolder holder) : base(holder, 1899483621)
        {
        }

        internal unsafe Settings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 1899483621)
        {
        }

        protected unsafe Settings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected Settings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Casts the wrapped address to the native ids Settings layout without copying.
        /// </summary>
        internal unsafe traffic_processing.product_features.ids.Settings* ToIdsSettingsNativePointer()
        {
            return (traffic_processing.product_features.ids.Settings*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A subclass passes the as cast; null or another type returns false before any field
            // is read.
            var other = obj as Settings;
            if (other == null)
            {
                return false;
            }

            // Scalar fields use ==. The four lists use SequenceEqual, so both their order and
            // their length matter. Evaluation runs left to right and stops at the first mismatch,
            // so later lists are read only when everything before them matched.
            var result = MonitoringMode == other.MonitoringMode && EnableKernelMode == other.EnableKernelMode && EnableUserMode == other.EnableUserMode && EnableBan == other.EnableBan && BanTimeout == other.BanTimeout && NotifyPeriod == other.NotifyPeriod && StartKernelSubsystemOnOsBoot == other.StartKernelSubsystemOnOsBoot && WorkWithoutService == other.WorkWithoutService && KeepBanListOnStopOrNotDeny == other.KeepBanListOnStopOrNotDeny && AttackFilters.SequenceEqual(other.AttackFilters) && ForceSilentMode == other.ForceSilentMode && ExcludesWithPorts.SequenceEqual(other.ExcludesWithPorts) && VerdictMaskExcludes.SequenceEqual(other.VerdictMaskExcludes) && EnableExcludesWithPorts == other.EnableExcludesWithPorts && Excludes.SequenceEqual(other.Excludes);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
