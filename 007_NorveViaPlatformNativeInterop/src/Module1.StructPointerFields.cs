using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;

/// <summary>
/// The Prague struct fields that the generated structs read by short name and no Module1 file declared:
/// the lists (vgf to vgl, vkv, vls, vlt, vll, vmb, vme), the embedded structs (vks, vlk to vlp, vlu, vlw, vlz), and a pointer field to a serializable of any struct id (vmu reads it as
/// the wrapper of the id the native serializable reports, vmt hands a copy of a struct to the field).
/// </summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint SerializableStructId(void* serializable);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignSerializablePointer(void** field, void* source, uint structId);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe NorveVia.Platform.NativeInterop.tag_cVectorApi* UInt64VectorApi();

    private static Dictionary<uint, Type> s_pragueStructTypes;

    internal static IExtendedList<TreeItemInfo> vgl(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<TreeItemInfo>(holder, offset, size, field);

    internal static IExtendedList<AppStatistics> vgf(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<AppStatistics>(holder, offset, size, field);

    internal static IExtendedList<FwConnection> vgg(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<FwConnection>(holder, offset, size, field);

    internal static unsafe IExtendedList<ulong> vgh(IStructHolder holder, ulong offset, ulong size, ulong field)
        => new UInt64PragueVector(new StructHolderFieldReference(holder, (byte*)holder.GetValue() + offset), UInt64VectorApi());

    internal static IExtendedList<ApplicationChainGroup> vgi(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<ApplicationChainGroup>(holder, offset, size, field);

    internal static IExtendedList<Application> vgj(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<Application>(holder, offset, size, field);

    internal static IExtendedList<Resource> vgk(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<Resource>(holder, offset, size, field);

    internal static IExtendedList<string> vmb(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStringList(holder, offset, size, field);

    internal static IExtendedList<EnabledStrItem> vme(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<EnabledStrItem>(holder, offset, size, field);

    internal static IExtendedList<TaskConfigNode> vll(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<TaskConfigNode>(holder, offset, size, field);

    internal static IExtendedList<HardDriveHealthVolumeInformation> vkv(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<HardDriveHealthVolumeInformation>(holder, offset, size, field);

    // The home-device-protection devices-found prompt's device list.
    internal static IExtendedList<HomeDeviceProtectionDeviceInformation> vkw(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<HomeDeviceProtectionDeviceInformation>(holder, offset, size, field);

    internal static IP vks(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStruct<IP>(holder, offset, size, field);

    internal static ScanObject vlw(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStruct<ScanObject>(holder, offset, size, field);

    internal static ProtectionSettings vlz(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStruct<ProtectionSettings>(holder, offset, size, field);

    internal static PostponeOptions vlu(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStruct<PostponeOptions>(holder, offset, size, field);

    internal static IExtendedList<AKUnsupportedField> vls(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<AKUnsupportedField>(holder, offset, size, field);

    internal static IExtendedList<TaskSleepingAppItem> vlt(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<TaskSleepingAppItem>(holder, offset, size, field);

    // The structs embedded in TaskConfig and Profile: views on the owner's memory at the offset.
    internal static TaskConfig vlk(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStruct<TaskConfig>(holder, offset, size, field);

    internal static AKUnsupportedFields vlm(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStruct<AKUnsupportedFields>(holder, offset, size, field);

    internal static TaskSleepingMode vln(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStruct<TaskSleepingMode>(holder, offset, size, field);

    internal static TaskRunAs vlo(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStruct<TaskRunAs>(holder, offset, size, field);

    internal static TaskSchedule vlp(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStruct<TaskSchedule>(holder, offset, size, field);

    internal static unsafe PragueStruct vmu(IStructHolder holder, ulong offset, ulong size, ulong field)
    {
        var slot = new StructHolderFieldReference(holder, (byte*)holder.GetValue() + offset);
        void* target = *(void**)slot.GetValue();
        if (target == null)
            return null;
        // A struct id that no wrapper of this assembly declares is read through the base wrapper.
        if (!PragueStructTypes().TryGetValue(SerializableStructId(target), out var type))
            type = typeof(PragueStruct);
        return (PragueStruct)Activator.CreateInstance(type,
            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
            null, new object[] { new PointedStructHolder(slot) }, null);
    }

    internal static unsafe void vmt(PragueStruct value, IStructHolder holder, ulong offset, ulong size)
    {
        void** field = (void**)((byte*)holder.GetValue() + offset);
        if (value == null)
            AssignSerializablePointer(field, null, 0u);
        else
            AssignSerializablePointer(field, value.Holder.GetValue(), NativeStructInfoAttribute.Get(value.GetType()).Id);
        GC.KeepAlive(value);
    }

    internal static Dictionary<uint, Type> PragueStructTypes()
    {
        return s_pragueStructTypes ??= typeof(PragueStruct).Assembly.GetTypes()
            .Where(t => typeof(PragueStruct).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition)
            .Select(t => (Type: t, Info: (NativeStructInfoAttribute)Attribute.GetCustomAttribute(t, typeof(NativeStructInfoAttribute), false)))
            .Where(x => x.Info != null)
            .GroupBy(x => x.Info.Id)
            .ToDictionary(g => g.Key, g => g.First().Type);
    }

    /// <summary>
    /// The struct that a pointer field points at, read from the field on each call, so the view follows
    /// the field when the owner is given another struct. The owner's field keeps the struct.
    /// </summary>
    private sealed unsafe class PointedStructHolder : IStructHolder
    {
        private readonly IStructHolder m_slot;

        public PointedStructHolder(IStructHolder slot)
        {
            m_slot = slot;
        }

        public void* GetValue() => *(void**)m_slot.GetValue();

        public void Dispose()
        {
        }
    }

    internal static IpMask vkt(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStruct<IpMask>(holder, offset, size, field);
}
