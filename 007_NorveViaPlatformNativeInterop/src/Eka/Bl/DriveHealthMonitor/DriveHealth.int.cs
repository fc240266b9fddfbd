// The drive-health records that IDriveHealthMonitor and its events hand out, with the fields the drive-health views
// read. Except for the history item (its file gives the id), the code gives no native struct id for them, so they are
// views over records the native side fills. The native layout gives no offsets: inferred in the order the callers name
// the fields (texts 32 bytes, optional numbers a one-byte flag then the value 8 bytes on, nested records in place).
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor
{
    /// <summary>Reads the fields of the drive-health records at their byte offsets.</summary>
    internal static unsafe class DriveHealthFields
    {
        internal static byte* At(EkaStruct record, int offset) => (byte*)record.GetNativeValue() + offset;

        internal static string ReadText(EkaStruct record, int offset)
        {
            var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)At(record, offset)));
            GC.KeepAlive(record);
            return value;
        }

        internal static T Read<T>(EkaStruct record, int offset) where T : unmanaged
        {
            var value = *(T*)At(record, offset);
            GC.KeepAlive(record);
            return value;
        }

        /// <summary>An optional number: a one-byte flag, the value 8 bytes on.</summary>
        internal static T? ReadOptional<T>(EkaStruct record, int offset) where T : unmanaged
        {
            T? value = *At(record, offset) != 0 ? *(T*)At(record, offset + 8) : null;
            GC.KeepAlive(record);
            return value;
        }

        /// <summary>Writes an optional number as ReadOptional reads it.</summary>
        internal static void WriteOptional<T>(EkaStruct record, int offset, T? value) where T : unmanaged
        {
            *At(record, offset) = value.HasValue ? (byte)1 : (byte)0;
            *(T*)At(record, offset + 8) = value.GetValueOrDefault();
            GC.KeepAlive(record);
        }
    }

    /// <summary>A drive's temperature and the thresholds it is judged by.</summary>
    public partial class DriveTemperature : EkaStruct, IUnknownStruct
    {
        protected internal unsafe DriveTemperature(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        public uint Current => DriveHealthFields.Read<uint>(this, 0);

        public uint Warning => DriveHealthFields.Read<uint>(this, 4);

        public uint Danger => DriveHealthFields.Read<uint>(this, 8);

        public NorveVia.Platform.NativeInterop.Eka.SystemServices.DriveInformation.ProductFacade.SmartAttributeStatus Status => (NorveVia.Platform.NativeInterop.Eka.SystemServices.DriveInformation.ProductFacade.SmartAttributeStatus)DriveHealthFields.Read<uint>(this, 12);
    }

    /// <summary>What a drive says about itself: model, firmware, serial number, size and type.</summary>
    public partial class DriveCommonInformation : EkaStruct, IUnknownStruct
    {
        protected internal unsafe DriveCommonInformation(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        public string DeviceModel => DriveHealthFields.ReadText(this, 0);

        public string FirmwareVersion => DriveHealthFields.ReadText(this, 32);

        public string SerialNumber => DriveHealthFields.ReadText(this, 64);

        public ulong UserCapacityBytes => DriveHealthFields.Read<ulong>(this, 96);

        public NorveVia.Platform.NativeInterop.Eka.SystemServices.DriveInformation.DriveType Type => (NorveVia.Platform.NativeInterop.Eka.SystemServices.DriveInformation.DriveType)DriveHealthFields.Read<uint>(this, 104);
    }

    /// <summary>A drive the monitor knows: its id, its last health and what it says about itself.</summary>
    public partial class DriveHealthInformation : EkaStruct, IUnknownStruct
    {
        protected internal unsafe DriveHealthInformation(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        public string Id => DriveHealthFields.ReadText(this, 0);

        public double? Health => DriveHealthFields.ReadOptional<double>(this, 32);

        public unsafe DriveCommonInformation CommonInformation => new DriveCommonInformation(m_holder, DriveHealthFields.At(this, 48), 0);
    }

    /// <summary>The SMART readings of a drive; each may be missing.</summary>
    public partial class DriveSmartInformation : EkaStruct, IUnknownStruct
    {
        protected internal unsafe DriveSmartInformation(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        public double? Health => DriveHealthFields.ReadOptional<double>(this, 0);

        public uint? PowerCycleCount => DriveHealthFields.ReadOptional<uint>(this, 16);

        public uint? PowerOnHours => DriveHealthFields.ReadOptional<uint>(this, 32);

        public unsafe Option<DriveTemperature> Temperature
        {
            get
            {
                var value = *DriveHealthFields.At(this, 48) != 0 ? Option.Some(new DriveTemperature(m_holder, DriveHealthFields.At(this, 56), 0)) : Option.None<DriveTemperature>();
                GC.KeepAlive(this);
                return value;
            }
        }
    }

    /// <summary>The health of a history entry, after its timestamp (which its file reads at offset 0).</summary>
    public partial class DriveHealthHistoryItem
    {
        public double? Health
        {
            get => DriveHealthFields.ReadOptional<double>(this, 8);
            set => DriveHealthFields.WriteOptional(this, 8, value);
        }
    }
}
