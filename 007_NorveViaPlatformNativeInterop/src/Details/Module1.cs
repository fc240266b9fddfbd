/*
 * Exposes fields of a native object held by an IStructHolder as managed values, working from raw
 * addresses. Each accessor takes the holder's base address from GetValue and adds a byte offset.
 * For a single inline struct it passes that address to StructFactory.Create. For a vector field it
 * first asks the native FindFieldInfo for the field's descriptor, then builds a list wrapper from
 * the descriptor's dataOffs. Every method checks the caller's size against a fixed minimum first
 * and ends with GC.KeepAlive(holder), and SetInt64 is the one method here that writes.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal partial class Module1
    {
        /// <summary>
        /// Native lookup bound by exact entry-point name in the pltfrm library; with PreserveSig
        /// the returned pointer comes back unchanged rather than being translated into an
        /// exception. Every caller in this class passes the holder's object pointer, the address of
        /// one of its fields, and null as the third argument, then treats a zero result as an
        /// unknown field.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [global::System.Security.SuppressUnmanagedCodeSecurityAttribute]
        [global::System.Runtime.InteropServices.DllImportAttribute("pltfrm", EntryPoint = "s_cSerializable_findfieldinfo", ExactSpelling = true)]
        internal static extern unsafe global::eka.SerObjFieldInfo* FindFieldInfo(global::cSerializable *p0, void *p1, global::eka.SerObjDescriptor *p2);

        /// <summary>
        /// Returns the KeySerialNumber stored inline at offset bytes into the holder's native
        /// object, as the object StructFactory.Create builds from a holder-plus-address reference.
        /// Each single-struct accessor below repeats these steps: size check, address sum, factory
        /// call with cast, then KeepAlive.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.Structs.KeySerialNumber GetKeySerialNumber(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            // Single-struct accessors need a declared size of at least 8. Size 4 throws
            // ArgumentException before any memory is touched, while 8 or more passes.
            if (8u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            // The field address is the holder's base from GetValue plus offset, e.g. base 0x1000
            // with offset 0x18 gives 0x1018. The sum is held as an int and handed to the
            // int-taking StructHolderFieldReference constructor.
            int address = (int)((int)offset + (nint)holder.GetValue());
            // StructFactory.Create chooses the managed object for the reference. The explicit cast
            // means a result of any other type surfaces here as InvalidCastException, after the
            // size check has already passed.
            global::NorveVia.Platform.NativeInterop.Structs.KeySerialNumber result = (global::NorveVia.Platform.NativeInterop.Structs.KeySerialNumber)(global::NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, address)));
            // Keeps holder reachable until after its raw address has been used, so the collector
            // cannot reclaim it, and run any cleanup it has, while the pointer from GetValue is
            // still in play. Without this, a holder with no other live references could be
            // collected mid-call.
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns the vector field at offset as a list of DateTime. Unlike the single-struct
        /// accessors, it needs the native field descriptor to build the wrapper, so it calls
        /// FindFieldInfo first and stops if the native side has no descriptor for that address.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.IExtendedList<global::System.DateTime> GetDateTimeList(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            // The DateTime and Int64 list accessors require at least 12 bytes, which is more than
            // the struct lists need. For example, size 8 throws here, while 12 passes.
            if (12u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            global::eka.SerObjFieldInfo* fieldInfo;
            // Here the field address stays a pointer instead of an int. The same pointer goes to
            // FindFieldInfo and to the field reference, so the descriptor found belongs to the
            // exact field that gets wrapped.
            void *ptr = (void *)((nint)holder.GetValue() + (int)offset);
            // The holder's base is passed as the native object and the field address identifies
            // which member is wanted. The descriptor argument is null, as it is in every call in
            // this class.
            fieldInfo = global::NorveVia.Platform.NativeInterop.Details.Module1.FindFieldInfo((global::cSerializable *)holder.GetValue(), ptr, null);
            // A zero pointer means no descriptor matched this field address, e.g. an offset that
            // falls inside another member. That case becomes ArgumentException rather than a list
            // built over an unknown layout.
            if ((nint)fieldInfo == 0)
                throw new System.ArgumentException("failed: fieldDescriptor");

            // dataOffs is read from the native descriptor while holder is still kept alive. It is
            // passed to DateTimeVectorWrapper together with the holder-and-address reference, so
            // the wrapper, not this method, decides how elements are reached.
            global::NorveVia.Platform.NativeInterop.IExtendedList<global::System.DateTime> result = new global::NorveVia.Platform.NativeInterop.Details.DateTimeVectorWrapper(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void *)ptr), fieldInfo->dataOffs);
            // Same reachability rule as in the struct accessors. It matters at least as much here,
            // because both FindFieldInfo and the descriptor read depended on the raw base pointer.
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Takes the same lookup path as GetDateTimeList, with the same 12-byte minimum. The
        /// descriptor's dataOffs goes to Int64VectorWrapper instead, giving a list of long.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.IExtendedList<long> GetInt64List(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (12u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            global::eka.SerObjFieldInfo* fieldInfo;
            void *ptr = (void *)((nint)holder.GetValue() + (int)offset);
            fieldInfo = global::NorveVia.Platform.NativeInterop.Details.Module1.FindFieldInfo((global::cSerializable *)holder.GetValue(), ptr, null);
            // Throws before any wrapper is created, so no list object ever exists for a field the
            // native side cannot describe.
            if ((nint)fieldInfo == 0)
                throw new System.ArgumentException("failed: fieldDescriptor");

            // The wrapper receives the pointer form of the address, not the int form used by the
            // single-struct accessors.
            global::NorveVia.Platform.NativeInterop.IExtendedList<long> result = new global::NorveVia.Platform.NativeInterop.Details.Int64VectorWrapper(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void *)ptr), fieldInfo->dataOffs);
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Vector-of-structs accessor: it uses the same descriptor lookup as the DateTime and Int64
        /// lists, but with a 4-byte minimum and the generic VectorOfStructsWrapper typed to
        /// PrWeakSettingsFoundPerUserAlertInfo. Every later list accessor in this class follows
        /// this pattern and differs only in element type.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.PrWeakSettingsFoundPerUserAlertInfo> GetPrWeakSettingsFoundPerUserAlertInfoList(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            // Struct-list accessors accept size 4 and up. A size from 0 through 3 throws before
            // the native lookup runs.
            if (4u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            global::eka.SerObjFieldInfo* fieldInfo;
            void *ptr = (void *)((nint)holder.GetValue() + (int)offset);
            // The lookup here is identical to the DateTime and Int64 lists; only the size minimum
            // and wrapper type differ.
            fieldInfo = global::NorveVia.Platform.NativeInterop.Details.Module1.FindFieldInfo((global::cSerializable *)holder.GetValue(), ptr, null);
            if ((nint)fieldInfo == 0)
                throw new System.ArgumentException("failed: fieldDescriptor");

            // The generic wrapper takes its element type from the type argument, so the reference
            // and dataOffs are the only per-field inputs. Changing the type argument alone changes
            // what the returned list yields.
            global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.PrWeakSettingsFoundPerUserAlertInfo> result = new global::NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<global::NorveVia.Platform.NativeInterop.Structs.PrWeakSettingsFoundPerUserAlertInfo>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void *)ptr), fieldInfo->dataOffs);
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns the field at offset as a list of FolderRule. It uses the same 4-byte minimum,
        /// descriptor lookup and zero-descriptor failure as the list above.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.FolderRule> GetFolderRuleList(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (4u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            global::eka.SerObjFieldInfo* fieldInfo;
            void *ptr = (void *)((nint)holder.GetValue() + (int)offset);
            // If offset points anywhere but the start of the described vector member, this lookup
            // is expected to return zero, and the next check throws.
            fieldInfo = global::NorveVia.Platform.NativeInterop.Details.Module1.FindFieldInfo((global::cSerializable *)holder.GetValue(), ptr, null);
            if ((nint)fieldInfo == 0)
                throw new System.ArgumentException("failed: fieldDescriptor");

            global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.FolderRule> result = new global::NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<global::NorveVia.Platform.NativeInterop.Structs.FolderRule>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void *)ptr), fieldInfo->dataOffs);
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns a list of PlcCheckerConfig. The steps are identical to the other struct lists;
        /// only the wrapper's type argument differs.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.PlcCheckerConfig> GetPlcCheckerConfigList(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (4u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            global::eka.SerObjFieldInfo* fieldInfo;
            void *ptr = (void *)((nint)holder.GetValue() + (int)offset);
            fieldInfo = global::NorveVia.Platform.NativeInterop.Details.Module1.FindFieldInfo((global::cSerializable *)holder.GetValue(), ptr, null);
            if ((nint)fieldInfo == 0)
                throw new System.ArgumentException("failed: fieldDescriptor");

            global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.PlcCheckerConfig> result = new global::NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<global::NorveVia.Platform.NativeInterop.Structs.PlcCheckerConfig>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void *)ptr), fieldInfo->dataOffs);
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns a list of Firmware, built the same way. A missing descriptor for this field also
        /// ends in ArgumentException, and no wrapper is created.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.Firmware> GetFirmwareList(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (4u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            global::eka.SerObjFieldInfo* fieldInfo;
            void *ptr = (void *)((nint)holder.GetValue() + (int)offset);
            fieldInfo = global::NorveVia.Platform.NativeInterop.Details.Module1.FindFieldInfo((global::cSerializable *)holder.GetValue(), ptr, null);
            if ((nint)fieldInfo == 0)
                throw new System.ArgumentException("failed: fieldDescriptor");

            global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.Firmware> result = new global::NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<global::NorveVia.Platform.NativeInterop.Structs.Firmware>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void *)ptr), fieldInfo->dataOffs);
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns a list of PlcEndpoint through the same descriptor-based path, with a minimum
        /// declared size of 4.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.PlcEndpoint> GetPlcEndpointList(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (4u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            global::eka.SerObjFieldInfo* fieldInfo;
            void *ptr = (void *)((nint)holder.GetValue() + (int)offset);
            fieldInfo = global::NorveVia.Platform.NativeInterop.Details.Module1.FindFieldInfo((global::cSerializable *)holder.GetValue(), ptr, null);
            if ((nint)fieldInfo == 0)
                throw new System.ArgumentException("failed: fieldDescriptor");

            global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.PlcEndpoint> result = new global::NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<global::NorveVia.Platform.NativeInterop.Structs.PlcEndpoint>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void *)ptr), fieldInfo->dataOffs);
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns a single PlcConnectionSettings at offset. It uses the same 8-byte check, int
        /// address and factory cast as GetKeySerialNumber, and needs no native descriptor.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.Structs.PlcConnectionSettings GetPlcConnectionSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (8u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            int address = (int)((int)offset + (nint)holder.GetValue());
            // If StructFactory.Create yields something other than PlcConnectionSettings for this
            // address, the cast throws here.
            global::NorveVia.Platform.NativeInterop.Structs.PlcConnectionSettings result = (global::NorveVia.Platform.NativeInterop.Structs.PlcConnectionSettings)(global::NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, address)));
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns a list of DcDeviceInfoForUI, following the same pattern as the other struct
        /// lists: a 4-byte minimum, then FindFieldInfo, then a dataOffs-based wrapper.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.DcDeviceInfoForUI> GetDcDeviceInfoForUIList(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (4u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            global::eka.SerObjFieldInfo* fieldInfo;
            void *ptr = (void *)((nint)holder.GetValue() + (int)offset);
            fieldInfo = global::NorveVia.Platform.NativeInterop.Details.Module1.FindFieldInfo((global::cSerializable *)holder.GetValue(), ptr, null);
            if ((nint)fieldInfo == 0)
                throw new System.ArgumentException("failed: fieldDescriptor");

            global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.DcDeviceInfoForUI> result = new global::NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<global::NorveVia.Platform.NativeInterop.Structs.DcDeviceInfoForUI>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void *)ptr), fieldInfo->dataOffs);
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Writes value as 8 bytes directly into the holder's native memory at base plus offset. It
        /// needs no descriptor and no factory, and it takes no position argument, unlike the
        /// readers.
        /// </summary>
        internal static unsafe void SetInt64(long value, NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size)
        {
            // sizeof(long) is 8, so this check matches the 8-byte single-struct readers. Size 4
            // throws with nothing written, while 8 or more lets the store proceed.
            if (sizeof(long) > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            *(long *)((nint)holder.GetValue() + (int)offset) = value;
            // Placed after the store so the holder cannot be collected between reading its address
            // and writing through it.
            GC.KeepAlive(holder);
        }

        /// <summary>
        /// Returns a single DcExtendedBluetoothSettings, through the same steps as
        /// GetKeySerialNumber: an 8-byte minimum, base-plus-offset address, factory call and cast.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.Structs.DcExtendedBluetoothSettings GetDcExtendedBluetoothSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (8u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            int address = (int)((int)offset + (nint)holder.GetValue());
            global::NorveVia.Platform.NativeInterop.Structs.DcExtendedBluetoothSettings result = (global::NorveVia.Platform.NativeInterop.Structs.DcExtendedBluetoothSettings)(global::NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, address)));
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns a single DcAntiBridgingSettings using the single-struct path. Size 7 or less
        /// throws; for example, base 0x2000 with offset 0x40 reads at 0x2040.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.Structs.DcAntiBridgingSettings GetDcAntiBridgingSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (8u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            int address = (int)((int)offset + (nint)holder.GetValue());
            global::NorveVia.Platform.NativeInterop.Structs.DcAntiBridgingSettings result = (global::NorveVia.Platform.NativeInterop.Structs.DcAntiBridgingSettings)(global::NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, address)));
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns a single DcFileOperationsMonitoringSettings through the same factory path, with
        /// no descriptor lookup involved.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.Structs.DcFileOperationsMonitoringSettings GetDcFileOperationsMonitoringSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (8u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            int address = (int)((int)offset + (nint)holder.GetValue());
            global::NorveVia.Platform.NativeInterop.Structs.DcFileOperationsMonitoringSettings result = (global::NorveVia.Platform.NativeInterop.Structs.DcFileOperationsMonitoringSettings)(global::NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, address)));
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns a list of DcInterval. It needs a declared size of at least 4 and a known native
        /// descriptor for the field address.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.DcInterval> GetDcIntervalList(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (4u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            global::eka.SerObjFieldInfo* fieldInfo;
            void *ptr = (void *)((nint)holder.GetValue() + (int)offset);
            fieldInfo = global::NorveVia.Platform.NativeInterop.Details.Module1.FindFieldInfo((global::cSerializable *)holder.GetValue(), ptr, null);
            if ((nint)fieldInfo == 0)
                throw new System.ArgumentException("failed: fieldDescriptor");

            global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.DcInterval> result = new global::NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<global::NorveVia.Platform.NativeInterop.Structs.DcInterval>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void *)ptr), fieldInfo->dataOffs);
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns a single DcWirelessNetworkSettings through the 8-byte single-struct path. A
        /// wrong type from StructFactory.Create shows up as an InvalidCastException.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.Structs.DcWirelessNetworkSettings GetDcWirelessNetworkSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (8u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            int address = (int)((int)offset + (nint)holder.GetValue());
            global::NorveVia.Platform.NativeInterop.Structs.DcWirelessNetworkSettings result = (global::NorveVia.Platform.NativeInterop.Structs.DcWirelessNetworkSettings)(global::NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, address)));
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns a list of DcTrustedDevice through the descriptor lookup, then
        /// VectorOfStructsWrapper built from the pointer reference and dataOffs.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.DcTrustedDevice> GetDcTrustedDeviceList(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (4u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            global::eka.SerObjFieldInfo* fieldInfo;
            void *ptr = (void *)((nint)holder.GetValue() + (int)offset);
            fieldInfo = global::NorveVia.Platform.NativeInterop.Details.Module1.FindFieldInfo((global::cSerializable *)holder.GetValue(), ptr, null);
            if ((nint)fieldInfo == 0)
                throw new System.ArgumentException("failed: fieldDescriptor");

            global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.DcTrustedDevice> result = new global::NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<global::NorveVia.Platform.NativeInterop.Structs.DcTrustedDevice>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void *)ptr), fieldInfo->dataOffs);
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns a list of DcAccessRule. An offset with no matching descriptor throws
        /// ArgumentException instead of returning an empty list.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.DcAccessRule> GetDcAccessRuleList(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (4u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            global::eka.SerObjFieldInfo* fieldInfo;
            void *ptr = (void *)((nint)holder.GetValue() + (int)offset);
            fieldInfo = global::NorveVia.Platform.NativeInterop.Details.Module1.FindFieldInfo((global::cSerializable *)holder.GetValue(), ptr, null);
            if ((nint)fieldInfo == 0)
                throw new System.ArgumentException("failed: fieldDescriptor");

            global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.DcAccessRule> result = new global::NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<global::NorveVia.Platform.NativeInterop.Structs.DcAccessRule>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void *)ptr), fieldInfo->dataOffs);
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns a list of DcAntiBridgingRule, built the same way as DcAccessRule. Both read
        /// their dataOffs from the descriptor of their own field address.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.DcAntiBridgingRule> GetDcAntiBridgingRuleList(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (4u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            global::eka.SerObjFieldInfo* fieldInfo;
            void *ptr = (void *)((nint)holder.GetValue() + (int)offset);
            fieldInfo = global::NorveVia.Platform.NativeInterop.Details.Module1.FindFieldInfo((global::cSerializable *)holder.GetValue(), ptr, null);
            if ((nint)fieldInfo == 0)
                throw new System.ArgumentException("failed: fieldDescriptor");

            global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.DcAntiBridgingRule> result = new global::NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<global::NorveVia.Platform.NativeInterop.Structs.DcAntiBridgingRule>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void *)ptr), fieldInfo->dataOffs);
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns a single DcSchedule at offset, via the 8-byte check and the factory cast.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.Structs.DcSchedule GetDcSchedule(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (8u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            int address = (int)((int)offset + (nint)holder.GetValue());
            global::NorveVia.Platform.NativeInterop.Structs.DcSchedule result = (global::NorveVia.Platform.NativeInterop.Structs.DcSchedule)(global::NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, address)));
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns a single DcFileFormatFilter through the same single-struct steps; holder is kept
        /// alive until the object is built.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.Structs.DcFileFormatFilter GetDcFileFormatFilter(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (8u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            int address = (int)((int)offset + (nint)holder.GetValue());
            global::NorveVia.Platform.NativeInterop.Structs.DcFileFormatFilter result = (global::NorveVia.Platform.NativeInterop.Structs.DcFileFormatFilter)(global::NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, address)));
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns a list of DcTrustedWirelessNetwork. It uses the same lookup and 4-byte minimum
        /// as the other struct lists in this class.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.DcTrustedWirelessNetwork> GetDcTrustedWirelessNetworkList(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (4u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            global::eka.SerObjFieldInfo* fieldInfo;
            void *ptr = (void *)((nint)holder.GetValue() + (int)offset);
            fieldInfo = global::NorveVia.Platform.NativeInterop.Details.Module1.FindFieldInfo((global::cSerializable *)holder.GetValue(), ptr, null);
            if ((nint)fieldInfo == 0)
                throw new System.ArgumentException("failed: fieldDescriptor");

            global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.DcTrustedWirelessNetwork> result = new global::NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<global::NorveVia.Platform.NativeInterop.Structs.DcTrustedWirelessNetwork>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void *)ptr), fieldInfo->dataOffs);
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns a single UpdateTaskSettings at offset. The single-struct rules apply: size at
        /// least 8, and the address is passed as an int.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.Structs.UpdateTaskSettings GetUpdateTaskSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (8u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            int address = (int)((int)offset + (nint)holder.GetValue());
            global::NorveVia.Platform.NativeInterop.Structs.UpdateTaskSettings result = (global::NorveVia.Platform.NativeInterop.Structs.UpdateTaskSettings)(global::NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, address)));
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns a single OperationalSettings through the factory path, with the same failure
        /// cases: ArgumentException for a small size and InvalidCastException for a wrong factory
        /// result.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.Structs.OperationalSettings GetOperationalSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (8u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            int address = (int)((int)offset + (nint)holder.GetValue());
            global::NorveVia.Platform.NativeInterop.Structs.OperationalSettings result = (global::NorveVia.Platform.NativeInterop.Structs.OperationalSettings)(global::NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, address)));
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns a single PatchesSettings, built exactly like the other single-struct accessors.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.Structs.PatchesSettings GetPatchesSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (8u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            int address = (int)((int)offset + (nint)holder.GetValue());
            global::NorveVia.Platform.NativeInterop.Structs.PatchesSettings result = (global::NorveVia.Platform.NativeInterop.Structs.PatchesSettings)(global::NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, address)));
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns a single RetranslationSettings through the 8-byte single-struct path.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.Structs.RetranslationSettings GetRetranslationSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (8u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            int address = (int)((int)offset + (nint)holder.GetValue());
            global::NorveVia.Platform.NativeInterop.Structs.RetranslationSettings result = (global::NorveVia.Platform.NativeInterop.Structs.RetranslationSettings)(global::NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, address)));
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns a single UpdateSettings at base plus offset, through StructFactory.Create and a
        /// cast.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.Structs.UpdateSettings GetUpdateSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (8u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            int address = (int)((int)offset + (nint)holder.GetValue());
            global::NorveVia.Platform.NativeInterop.Structs.UpdateSettings result = (global::NorveVia.Platform.NativeInterop.Structs.UpdateSettings)(global::NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, address)));
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns a list of UpdateSource. It requires a descriptor from FindFieldInfo, whose
        /// dataOffs sizes up the wrapper's access to elements.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.UpdateSource> GetUpdateSourceList(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (4u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            global::eka.SerObjFieldInfo* fieldInfo;
            void *ptr = (void *)((nint)holder.GetValue() + (int)offset);
            fieldInfo = global::NorveVia.Platform.NativeInterop.Details.Module1.FindFieldInfo((global::cSerializable *)holder.GetValue(), ptr, null);
            if ((nint)fieldInfo == 0)
                throw new System.ArgumentException("failed: fieldDescriptor");

            global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.UpdateSource> result = new global::NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<global::NorveVia.Platform.NativeInterop.Structs.UpdateSource>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void *)ptr), fieldInfo->dataOffs);
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns a single TrafficCaptureSettings through the single-struct path: size check, int
        /// address, factory call, then KeepAlive.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.Structs.TrafficCaptureSettings GetTrafficCaptureSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (8u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            int address = (int)((int)offset + (nint)holder.GetValue());
            global::NorveVia.Platform.NativeInterop.Structs.TrafficCaptureSettings result = (global::NorveVia.Platform.NativeInterop.Structs.TrafficCaptureSettings)(global::NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, address)));
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns a single OvalScanTaskSettings with the same 8-byte minimum as every other
        /// single-struct accessor here.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.Structs.OvalScanTaskSettings GetOvalScanTaskSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (8u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            int address = (int)((int)offset + (nint)holder.GetValue());
            global::NorveVia.Platform.NativeInterop.Structs.OvalScanTaskSettings result = (global::NorveVia.Platform.NativeInterop.Structs.OvalScanTaskSettings)(global::NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, address)));
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns a single OnDemandSettings. For example, offset 0 addresses the holder's base
        /// itself, giving the struct at the start of the native object.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.Structs.OnDemandSettings GetOnDemandSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (8u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            int address = (int)((int)offset + (nint)holder.GetValue());
            global::NorveVia.Platform.NativeInterop.Structs.OnDemandSettings result = (global::NorveVia.Platform.NativeInterop.Structs.OnDemandSettings)(global::NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, address)));
            GC.KeepAlive(holder);
            return result;
        }

        /// <summary>
        /// Returns a list of ScanObjectSettingsPair through the same descriptor-based path as every
        /// other struct list in this class.
        /// </summary>
        internal static unsafe global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.ScanObjectSettingsPair> GetScanObjectSettingsPairList(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
        {
            if (4u > size)
                throw new System.ArgumentException("failed: sizeof(T) <= size");

            global::eka.SerObjFieldInfo* fieldInfo;
            void *ptr = (void *)((nint)holder.GetValue() + (int)offset);
            fieldInfo = global::NorveVia.Platform.NativeInterop.Details.Module1.FindFieldInfo((global::cSerializable *)holder.GetValue(), ptr, null);
            // A zero descriptor stops the method here, so the wrapper below is built only for a
            // field the native side recognised.
            if ((nint)fieldInfo == 0)
                throw new System.ArgumentException("failed: fieldDescriptor");

            // The element type ScanObjectSettingsPair is fixed by the type argument; the reference
            // and dataOffs are taken from this field alone.
            global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.ScanObjectSettingsPair> result = new global::NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<global::NorveVia.Platform.NativeInterop.Structs.ScanObjectSettingsPair>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void *)ptr), fieldInfo->dataOffs);
            GC.KeepAlive(holder);
            return result;
        }
    }
}
