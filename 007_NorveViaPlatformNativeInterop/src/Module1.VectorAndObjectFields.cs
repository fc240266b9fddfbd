/*
 * Gives managed code typed access to fields embedded in native serializable objects, each
 * addressed as a base pointer from an IStructHolder plus a byte offset. List fields go through the
 * native GetFieldInfo lookup, and an int read from the returned field info is passed with a
 * StructHolderFieldReference to VectorOfStructsWrapper. Single embedded struct fields skip that
 * lookup and pass the field reference straight to StructFactory.Create. The Cfg field is an object
 * slot, read through GetObjectPtrRef and written through AssignObject. Every accessor ends with
 * GC.KeepAlive on the holder so it stays reachable while pointers derived from it are in use.
 */
using System;
using System.IO;
using System.Windows;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;

internal partial class Module1
{
  /// <summary>
  /// Native entry point that returns the address of the object-pointer slot behind a gi pointer;
  /// GetCfg reads that slot to find the referenced object. PreserveSig returns the raw pointer as
  /// is, and SuppressUnmanagedCodeSecurity skips the runtime's unmanaged-code permission stack walk
  /// on each call.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern cSerializable** GetObjectPtrRef(gi* p0);

  /// <summary>
  /// Native call that stores p1 into the object slot at p0. SetCfg passes false for p2, which is
  /// marshaled as a single byte because of the U1 attribute, and PreserveSig returns the int result
  /// without translation.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern int AssignObject(gi* p0, cSerializable* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

  /// <summary>
  /// Native lookup of the field info for the field at address p1 inside object p0, with p2 as an
  /// optional descriptor. Every vector getter here passes null for p2 and treats a null result as
  /// an address that did not resolve to a field.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern eka.SerObjFieldInfo* GetFieldInfo(cSerializable* p0, void* p1, eka.SerObjDescriptor* p2);

  /// <summary>
  /// Wraps the Vulnerability list field that sits offset bytes into holder's object. Every vector
  /// getter follows the same steps: check size, compute the field address, ask GetFieldInfo for
  /// that field's info, then build a VectorOfStructsWrapper over a StructHolderFieldReference to
  /// the field. The wrapper receives this reference to the field in holder's memory, not a list
  /// read out here.
  /// </summary>
  internal static unsafe IExtendedList<Vulnerability> GetVulnerabilityVector(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    // Vector fields must span at least 4 bytes. Size 3 throws ArgumentException, while size 4 or
    // more continues. The check runs before any pointer is formed, so a rejected call never
    // reaches native code.
    if (4UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    // The field address is the holder's base address plus offset, so a base of 0x1000 with offset
    // 24 gives 0x1018. A null holder throws NullReferenceException here, before any native call.
    void* fieldAddress = (void*) ((IntPtr) holder.GetValue() + (int) offset);
    // Both the object base and the field address are passed, so the native side can match the
    // address against the fields of that object. The descriptor argument is left null.
    eka.SerObjFieldInfo* serObjFieldInfoPtr = Module1.GetFieldInfo((cSerializable*) holder.GetValue(), fieldAddress, (eka.SerObjDescriptor*) null);
    // A null result means the address did not resolve to a known field, so the method throws
    // instead of building a wrapper.
    if ((IntPtr) serObjFieldInfoPtr == (IntPtr) 0)
      throw new ArgumentException("failed: fieldDescriptor");
    // The wrapper's second argument is the int stored 28 bytes into the returned field info, read
    // straight from native memory. The field info must therefore still be valid when this read
    // happens.
    VectorOfStructsWrapper<Vulnerability> structsWrapper = new VectorOfStructsWrapper<Vulnerability>((IStructHolder) new StructHolderFieldReference(holder, fieldAddress), *(int*) ((byte*) serObjFieldInfoPtr + 28));
    // Keeps holder reachable until the native pointers above have been used. Without this, the GC
    // could collect holder, and run any finalizer it has, while fieldAddress still points into its object.
    GC.KeepAlive((object) holder);
    return (IExtendedList<Vulnerability>) structsWrapper;
  }

  /// <summary>
  /// Same sequence as GetVulnerabilityVector, typed for ARPWatch elements. Its size check,
  /// null-info check and KeepAlive placement must stay in step with the other vector getters.
  /// </summary>
  internal static unsafe IExtendedList<ARPWatch> GetARPWatchVector(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    if (4UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    void* fieldAddress = (void*) ((IntPtr) holder.GetValue() + (int) offset);
    eka.SerObjFieldInfo* serObjFieldInfoPtr = Module1.GetFieldInfo((cSerializable*) holder.GetValue(), fieldAddress, (eka.SerObjDescriptor*) null);
    if ((IntPtr) serObjFieldInfoPtr == (IntPtr) 0)
      throw new ArgumentException("failed: fieldDescriptor");
    // The field reference pairs the original holder with the field address, so later list
    // operations are tied to that holder's object.
    VectorOfStructsWrapper<ARPWatch> structsWrapper = new VectorOfStructsWrapper<ARPWatch>((IStructHolder) new StructHolderFieldReference(holder, fieldAddress), *(int*) ((byte*) serObjFieldInfoPtr + 28));
    GC.KeepAlive((object) holder);
    return (IExtendedList<ARPWatch>) structsWrapper;
  }

  /// <summary>
  /// NetAdapter list accessor. GetNetAdapter below reads one embedded NetAdapter instead and
  /// requires 8 bytes rather than 4.
  /// </summary>
  internal static unsafe IExtendedList<NetAdapter> GetNetAdapterVector(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    if (4UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    void* fieldAddress = (void*) ((IntPtr) holder.GetValue() + (int) offset);
    eka.SerObjFieldInfo* serObjFieldInfoPtr = Module1.GetFieldInfo((cSerializable*) holder.GetValue(), fieldAddress, (eka.SerObjDescriptor*) null);
    if ((IntPtr) serObjFieldInfoPtr == (IntPtr) 0)
      throw new ArgumentException("failed: fieldDescriptor");
    VectorOfStructsWrapper<NetAdapter> structsWrapper = new VectorOfStructsWrapper<NetAdapter>((IStructHolder) new StructHolderFieldReference(holder, fieldAddress), *(int*) ((byte*) serObjFieldInfoPtr + 28));
    GC.KeepAlive((object) holder);
    return (IExtendedList<NetAdapter>) structsWrapper;
  }

  /// <summary>
  /// NetZone list accessor built the same way. An unresolved field address throws ArgumentException
  /// with the fieldDescriptor message.
  /// </summary>
  internal static unsafe IExtendedList<NetZone> GetNetZoneVector(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    if (4UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    void* fieldAddress = (void*) ((IntPtr) holder.GetValue() + (int) offset);
    eka.SerObjFieldInfo* serObjFieldInfoPtr = Module1.GetFieldInfo((cSerializable*) holder.GetValue(), fieldAddress, (eka.SerObjDescriptor*) null);
    if ((IntPtr) serObjFieldInfoPtr == (IntPtr) 0)
      throw new ArgumentException("failed: fieldDescriptor");
    VectorOfStructsWrapper<NetZone> structsWrapper = new VectorOfStructsWrapper<NetZone>((IStructHolder) new StructHolderFieldReference(holder, fieldAddress), *(int*) ((byte*) serObjFieldInfoPtr + 28));
    GC.KeepAlive((object) holder);
    return (IExtendedList<NetZone>) structsWrapper;
  }

  /// <summary>
  /// Returns an embedded ZoneAddresses struct field. Unlike the vector getters, the single-struct
  /// getters make no GetFieldInfo call: they build a StructHolderFieldReference directly and let
  /// StructFactory.Create produce the typed object.
  /// </summary>
  internal static unsafe ZoneAddresses GetZoneAddresses(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    // Embedded struct fields need at least 8 bytes. Size 7 throws, while size 8 passes.
    if (8UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    // The address is computed as an int here, which selects the int-taking
    // StructHolderFieldReference constructor rather than the void* one used by the vector getters.
    // With offset 16 and base 0x2000 the value is 0x2010.
    int fieldAddress = (int) ((int) offset + (nint) holder.GetValue());
    // The explicit cast throws InvalidCastException if the factory returns an incompatible object.
    // GetCfg uses as instead and yields null in that case.
    ZoneAddresses structObj = (ZoneAddresses) StructFactory.Create((IStructHolder) new StructHolderFieldReference(holder, fieldAddress));
    GC.KeepAlive((object) holder);
    return structObj;
  }

  /// <summary>
  /// Single NetAdapter struct embedded at offset, read with the same steps as GetZoneAddresses.
  /// </summary>
  internal static unsafe NetAdapter GetNetAdapter(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    if (8UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    int fieldAddress = (int) ((int) offset + (nint) holder.GetValue());
    NetAdapter structObj = (NetAdapter) StructFactory.Create((IStructHolder) new StructHolderFieldReference(holder, fieldAddress));
    GC.KeepAlive((object) holder);
    return structObj;
  }

  /// <summary>
  /// Single NetZone struct field, produced by StructFactory.Create over a field reference.
  /// </summary>
  internal static unsafe NetZone GetNetZone(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    if (8UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    int fieldAddress = (int) ((int) offset + (nint) holder.GetValue());
    NetZone structObj = (NetZone) StructFactory.Create((IStructHolder) new StructHolderFieldReference(holder, fieldAddress));
    GC.KeepAlive((object) holder);
    return structObj;
  }

  /// <summary>
  /// Single SystemAddresses struct field. The 8-byte minimum and the int address form match the
  /// other single-struct getters.
  /// </summary>
  internal static unsafe SystemAddresses GetSystemAddresses(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    if (8UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    int fieldAddress = (int) ((int) offset + (nint) holder.GetValue());
    SystemAddresses structObj = (SystemAddresses) StructFactory.Create((IStructHolder) new StructHolderFieldReference(holder, fieldAddress));
    GC.KeepAlive((object) holder);
    return structObj;
  }

  /// <summary>
  /// List of MAC elements. It follows the vector steps exactly, including the 4-byte minimum.
  /// </summary>
  internal static unsafe IExtendedList<MAC> GetMACVector(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    if (4UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    void* fieldAddress = (void*) ((IntPtr) holder.GetValue() + (int) offset);
    eka.SerObjFieldInfo* serObjFieldInfoPtr = Module1.GetFieldInfo((cSerializable*) holder.GetValue(), fieldAddress, (eka.SerObjDescriptor*) null);
    if ((IntPtr) serObjFieldInfoPtr == (IntPtr) 0)
      throw new ArgumentException("failed: fieldDescriptor");
    VectorOfStructsWrapper<MAC> structsWrapper = new VectorOfStructsWrapper<MAC>((IStructHolder) new StructHolderFieldReference(holder, fieldAddress), *(int*) ((byte*) serObjFieldInfoPtr + 28));
    GC.KeepAlive((object) holder);
    return (IExtendedList<MAC>) structsWrapper;
  }

  /// <summary>
  /// List of SeverityAddresses elements. The field info value at byte 28 again becomes the
  /// wrapper's second constructor argument.
  /// </summary>
  internal static unsafe IExtendedList<SeverityAddresses> GetSeverityAddressesVector(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    if (4UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    void* fieldAddress = (void*) ((IntPtr) holder.GetValue() + (int) offset);
    eka.SerObjFieldInfo* serObjFieldInfoPtr = Module1.GetFieldInfo((cSerializable*) holder.GetValue(), fieldAddress, (eka.SerObjDescriptor*) null);
    if ((IntPtr) serObjFieldInfoPtr == (IntPtr) 0)
      throw new ArgumentException("failed: fieldDescriptor");
    VectorOfStructsWrapper<SeverityAddresses> structsWrapper = new VectorOfStructsWrapper<SeverityAddresses>((IStructHolder) new StructHolderFieldReference(holder, fieldAddress), *(int*) ((byte*) serObjFieldInfoPtr + 28));
    GC.KeepAlive((object) holder);
    return (IExtendedList<SeverityAddresses>) structsWrapper;
  }

  /// <summary>
  /// List of ZoneAddresses elements, the vector counterpart of GetZoneAddresses above.
  /// </summary>
  internal static unsafe IExtendedList<ZoneAddresses> GetZoneAddressesVector(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    if (4UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    void* fieldAddress = (void*) ((IntPtr) holder.GetValue() + (int) offset);
    eka.SerObjFieldInfo* serObjFieldInfoPtr = Module1.GetFieldInfo((cSerializable*) holder.GetValue(), fieldAddress, (eka.SerObjDescriptor*) null);
    if ((IntPtr) serObjFieldInfoPtr == (IntPtr) 0)
      throw new ArgumentException("failed: fieldDescriptor");
    VectorOfStructsWrapper<ZoneAddresses> structsWrapper = new VectorOfStructsWrapper<ZoneAddresses>((IStructHolder) new StructHolderFieldReference(holder, fieldAddress), *(int*) ((byte*) serObjFieldInfoPtr + 28));
    GC.KeepAlive((object) holder);
    return (IExtendedList<ZoneAddresses>) structsWrapper;
  }

  /// <summary>
  /// List of IpMaskRange elements, built over a StructHolderFieldReference to the field.
  /// </summary>
  internal static unsafe IExtendedList<IpMaskRange> GetIpMaskRangeVector(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    if (4UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    void* fieldAddress = (void*) ((IntPtr) holder.GetValue() + (int) offset);
    eka.SerObjFieldInfo* serObjFieldInfoPtr = Module1.GetFieldInfo((cSerializable*) holder.GetValue(), fieldAddress, (eka.SerObjDescriptor*) null);
    if ((IntPtr) serObjFieldInfoPtr == (IntPtr) 0)
      throw new ArgumentException("failed: fieldDescriptor");
    VectorOfStructsWrapper<IpMaskRange> structsWrapper = new VectorOfStructsWrapper<IpMaskRange>((IStructHolder) new StructHolderFieldReference(holder, fieldAddress), *(int*) ((byte*) serObjFieldInfoPtr + 28));
    GC.KeepAlive((object) holder);
    return (IExtendedList<IpMaskRange>) structsWrapper;
  }

  /// <summary>
  /// List of IP elements. GetIP below reads one embedded IP value instead.
  /// </summary>
  internal static unsafe IExtendedList<IP> GetIPVector(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    if (4UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    void* fieldAddress = (void*) ((IntPtr) holder.GetValue() + (int) offset);
    eka.SerObjFieldInfo* serObjFieldInfoPtr = Module1.GetFieldInfo((cSerializable*) holder.GetValue(), fieldAddress, (eka.SerObjDescriptor*) null);
    if ((IntPtr) serObjFieldInfoPtr == (IntPtr) 0)
      throw new ArgumentException("failed: fieldDescriptor");
    VectorOfStructsWrapper<IP> structsWrapper = new VectorOfStructsWrapper<IP>((IStructHolder) new StructHolderFieldReference(holder, fieldAddress), *(int*) ((byte*) serObjFieldInfoPtr + 28));
    GC.KeepAlive((object) holder);
    return (IExtendedList<IP>) structsWrapper;
  }

  /// <summary>
  /// Single embedded IP struct. Holder must be non-null, because GetValue is called on it without a
  /// check.
  /// </summary>
  internal static unsafe IP GetIP(IStructHolder holder, uint offset, uint size, uint position)
  {
    if (8UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    int fieldAddress = (int) ((int) offset + (nint) holder.GetValue());
    IP structObj = (IP) StructFactory.Create((IStructHolder) new StructHolderFieldReference(holder, fieldAddress));
    GC.KeepAlive((object) holder);
    return structObj;
  }

  /// <summary>
  /// Single embedded IpMask struct field, built with the same factory steps as GetIP.
  /// </summary>
  internal static unsafe IpMask GetIpMask(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    if (8UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    int fieldAddress = (int) ((int) offset + (nint) holder.GetValue());
    IpMask structObj = (IpMask) StructFactory.Create((IStructHolder) new StructHolderFieldReference(holder, fieldAddress));
    GC.KeepAlive((object) holder);
    return structObj;
  }

  /// <summary>
  /// List of IpMask elements, the vector counterpart of GetIpMask.
  /// </summary>
  internal static unsafe IExtendedList<IpMask> GetIpMaskVector(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    if (4UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    void* fieldAddress = (void*) ((IntPtr) holder.GetValue() + (int) offset);
    eka.SerObjFieldInfo* serObjFieldInfoPtr = Module1.GetFieldInfo((cSerializable*) holder.GetValue(), fieldAddress, (eka.SerObjDescriptor*) null);
    if ((IntPtr) serObjFieldInfoPtr == (IntPtr) 0)
      throw new ArgumentException("failed: fieldDescriptor");
    VectorOfStructsWrapper<IpMask> structsWrapper = new VectorOfStructsWrapper<IpMask>((IStructHolder) new StructHolderFieldReference(holder, fieldAddress), *(int*) ((byte*) serObjFieldInfoPtr + 28));
    GC.KeepAlive((object) holder);
    return (IExtendedList<IpMask>) structsWrapper;
  }

  /// <summary>
  /// List of HardDriveHealthVolumeInformation elements, using the same info lookup and wrapper
  /// construction.
  /// </summary>
  internal static unsafe IExtendedList<HardDriveHealthVolumeInformation> GetHardDriveHealthVolumeInformationVector(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    if (4UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    void* fieldAddress = (void*) ((IntPtr) holder.GetValue() + (int) offset);
    eka.SerObjFieldInfo* serObjFieldInfoPtr = Module1.GetFieldInfo((cSerializable*) holder.GetValue(), fieldAddress, (eka.SerObjDescriptor*) null);
    if ((IntPtr) serObjFieldInfoPtr == (IntPtr) 0)
      throw new ArgumentException("failed: fieldDescriptor");
    VectorOfStructsWrapper<HardDriveHealthVolumeInformation> structsWrapper = new VectorOfStructsWrapper<HardDriveHealthVolumeInformation>((IStructHolder) new StructHolderFieldReference(holder, fieldAddress), *(int*) ((byte*) serObjFieldInfoPtr + 28));
    GC.KeepAlive((object) holder);
    return (IExtendedList<HardDriveHealthVolumeInformation>) structsWrapper;
  }

  /// <summary>
  /// List of HomeDeviceProtectionDeviceInformation elements. A null field info throws before any
  /// wrapper exists.
  /// </summary>
  internal static unsafe IExtendedList<HomeDeviceProtectionDeviceInformation> GetHomeDeviceProtectionDeviceInformationVector(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    if (4UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    void* fieldAddress = (void*) ((IntPtr) holder.GetValue() + (int) offset);
    eka.SerObjFieldInfo* serObjFieldInfoPtr = Module1.GetFieldInfo((cSerializable*) holder.GetValue(), fieldAddress, (eka.SerObjDescriptor*) null);
    if ((IntPtr) serObjFieldInfoPtr == (IntPtr) 0)
      throw new ArgumentException("failed: fieldDescriptor");
    VectorOfStructsWrapper<HomeDeviceProtectionDeviceInformation> structsWrapper = new VectorOfStructsWrapper<HomeDeviceProtectionDeviceInformation>((IStructHolder) new StructHolderFieldReference(holder, fieldAddress), *(int*) ((byte*) serObjFieldInfoPtr + 28));
    GC.KeepAlive((object) holder);
    return (IExtendedList<HomeDeviceProtectionDeviceInformation>) structsWrapper;
  }

  /// <summary>
  /// List of BLAggStatisticsProfile elements. Size below 4 throws before the native lookup.
  /// </summary>
  internal static unsafe IExtendedList<BLAggStatisticsProfile> GetBLAggStatisticsProfileVector(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    if (4UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    void* fieldAddress = (void*) ((IntPtr) holder.GetValue() + (int) offset);
    eka.SerObjFieldInfo* serObjFieldInfoPtr = Module1.GetFieldInfo((cSerializable*) holder.GetValue(), fieldAddress, (eka.SerObjDescriptor*) null);
    if ((IntPtr) serObjFieldInfoPtr == (IntPtr) 0)
      throw new ArgumentException("failed: fieldDescriptor");
    VectorOfStructsWrapper<BLAggStatisticsProfile> structsWrapper = new VectorOfStructsWrapper<BLAggStatisticsProfile>((IStructHolder) new StructHolderFieldReference(holder, fieldAddress), *(int*) ((byte*) serObjFieldInfoPtr + 28));
    GC.KeepAlive((object) holder);
    return (IExtendedList<BLAggStatisticsProfile>) structsWrapper;
  }

  /// <summary>
  /// Single DndSettings struct field, requiring at least 8 bytes.
  /// </summary>
  internal static unsafe DndSettings GetDndSettings(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    if (8UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    int fieldAddress = (int) ((int) offset + (nint) holder.GetValue());
    DndSettings structObj = (DndSettings) StructFactory.Create((IStructHolder) new StructHolderFieldReference(holder, fieldAddress));
    GC.KeepAlive((object) holder);
    return structObj;
  }

  /// <summary>
  /// Single BLReportSettings struct field, built from an int field address and
  /// StructFactory.Create.
  /// </summary>
  internal static unsafe BLReportSettings GetBLReportSettings(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    if (8UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    int fieldAddress = (int) ((int) offset + (nint) holder.GetValue());
    BLReportSettings structObj = (BLReportSettings) StructFactory.Create((IStructHolder) new StructHolderFieldReference(holder, fieldAddress));
    GC.KeepAlive((object) holder);
    return structObj;
  }

  /// <summary>
  /// Single ProxySettings struct field. An incompatible factory result throws on the cast.
  /// </summary>
  internal static unsafe ProxySettings GetProxySettings(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    if (8UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    int fieldAddress = (int) ((int) offset + (nint) holder.GetValue());
    ProxySettings structObj = (ProxySettings) StructFactory.Create((IStructHolder) new StructHolderFieldReference(holder, fieldAddress));
    GC.KeepAlive((object) holder);
    return structObj;
  }

  /// <summary>
  /// Single BLNotifySettings struct field. GetBLNotifySettingsVector below reads a list of the same
  /// type through GetFieldInfo.
  /// </summary>
  internal static unsafe BLNotifySettings GetBLNotifySettings(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    if (8UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    int fieldAddress = (int) ((int) offset + (nint) holder.GetValue());
    BLNotifySettings structObj = (BLNotifySettings) StructFactory.Create((IStructHolder) new StructHolderFieldReference(holder, fieldAddress));
    GC.KeepAlive((object) holder);
    return structObj;
  }

  /// <summary>
  /// Single PasswordProtectionSettings struct field, following the single-struct steps.
  /// </summary>
  internal static unsafe PasswordProtectionSettings GetPasswordProtectionSettings(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    if (8UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    int fieldAddress = (int) ((int) offset + (nint) holder.GetValue());
    PasswordProtectionSettings structObj = (PasswordProtectionSettings) StructFactory.Create((IStructHolder) new StructHolderFieldReference(holder, fieldAddress));
    GC.KeepAlive((object) holder);
    return structObj;
  }

  /// <summary>
  /// List of BLNotifySettings elements, the vector counterpart of GetBLNotifySettings.
  /// </summary>
  internal static unsafe IExtendedList<BLNotifySettings> GetBLNotifySettingsVector(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    if (4UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    void* fieldAddress = (void*) ((IntPtr) holder.GetValue() + (int) offset);
    eka.SerObjFieldInfo* serObjFieldInfoPtr = Module1.GetFieldInfo((cSerializable*) holder.GetValue(), fieldAddress, (eka.SerObjDescriptor*) null);
    if ((IntPtr) serObjFieldInfoPtr == (IntPtr) 0)
      throw new ArgumentException("failed: fieldDescriptor");
    VectorOfStructsWrapper<BLNotifySettings> structsWrapper = new VectorOfStructsWrapper<BLNotifySettings>((IStructHolder) new StructHolderFieldReference(holder, fieldAddress), *(int*) ((byte*) serObjFieldInfoPtr + 28));
    GC.KeepAlive((object) holder);
    return (IExtendedList<BLNotifySettings>) structsWrapper;
  }

  /// <summary>
  /// List of CustomProtectionSettings elements, using the same descriptor lookup and wrapper.
  /// </summary>
  internal static unsafe IExtendedList<CustomProtectionSettings> GetCustomProtectionSettingsVector(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    if (4UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    void* fieldAddress = (void*) ((IntPtr) holder.GetValue() + (int) offset);
    eka.SerObjFieldInfo* serObjFieldInfoPtr = Module1.GetFieldInfo((cSerializable*) holder.GetValue(), fieldAddress, (eka.SerObjDescriptor*) null);
    if ((IntPtr) serObjFieldInfoPtr == (IntPtr) 0)
      throw new ArgumentException("failed: fieldDescriptor");
    VectorOfStructsWrapper<CustomProtectionSettings> structsWrapper = new VectorOfStructsWrapper<CustomProtectionSettings>((IStructHolder) new StructHolderFieldReference(holder, fieldAddress), *(int*) ((byte*) serObjFieldInfoPtr + 28));
    GC.KeepAlive((object) holder);
    return (IExtendedList<CustomProtectionSettings>) structsWrapper;
  }

  /// <summary>
  /// List of PrincipalAllowedAreas elements, built with the shared vector steps.
  /// </summary>
  internal static unsafe IExtendedList<PrincipalAllowedAreas> GetPrincipalAllowedAreasVector(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    if (4UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    void* fieldAddress = (void*) ((IntPtr) holder.GetValue() + (int) offset);
    eka.SerObjFieldInfo* serObjFieldInfoPtr = Module1.GetFieldInfo((cSerializable*) holder.GetValue(), fieldAddress, (eka.SerObjDescriptor*) null);
    if ((IntPtr) serObjFieldInfoPtr == (IntPtr) 0)
      throw new ArgumentException("failed: fieldDescriptor");
    VectorOfStructsWrapper<PrincipalAllowedAreas> structsWrapper = new VectorOfStructsWrapper<PrincipalAllowedAreas>((IStructHolder) new StructHolderFieldReference(holder, fieldAddress), *(int*) ((byte*) serObjFieldInfoPtr + 28));
    GC.KeepAlive((object) holder);
    return (IExtendedList<PrincipalAllowedAreas>) structsWrapper;
  }

  /// <summary>
  /// Stores the native object behind value into the object slot at offset in holder's object, using
  /// AssignObject. The object pointer comes from value's own holder, so value must wrap a live
  /// native object.
  /// </summary>
  internal static unsafe void SetCfg(
    Cfg value,
    IStructHolder holder,
    uint offset,
    uint size)
  {
    // A null value or holder makes the call a silent no-op, with no exception and nothing written.
    // The getters, by contrast, dereference holder unconditionally.
    if (value == null || holder == null)
      return;
    // The slot must be at least 4 bytes. Size 2 throws, but only after the null checks have
    // passed.
    if (4UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    // The slot address is base plus offset, typed as gi*. The stored pointer is value's base
    // address, and false is passed as the flag argument.
    Module1.AssignObject((gi*) ((IntPtr) holder.GetValue() + (int) offset), (cSerializable*) (IntPtr) value.Holder.GetValue(), false);
    // Value is kept alive as well as holder, because pointers from both objects are in use until
    // AssignObject returns.
    GC.KeepAlive((object) value);
    GC.KeepAlive((object) holder);
  }

  /// <summary>
  /// Reads the Cfg object referenced from the slot at offset. It returns null when the slot is
  /// empty or the factory result is not a Cfg.
  /// </summary>
  internal static unsafe Cfg GetCfg(IStructHolder holder, uint offset, uint size, uint position)
  {
    if (4UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    // The slot address is base plus offset, typed as gi* for the native calls.
    gi* voidPtr = (gi*) ((IntPtr) holder.GetValue() + (int) offset);
    Cfg structObj = (Cfg) null;
    // The test reads the first 4 bytes of the slot located through GetObjectPtrRef. Zero there
    // means no object, so the result stays null and StructFactory is not called.
    if ((IntPtr) voidPtr != (IntPtr) 0 && *(int*) Module1.GetObjectPtrRef(voidPtr) != 0)
      structObj = StructFactory.Create(*(void**) Module1.GetObjectPtrRef(voidPtr)) as Cfg;
    GC.KeepAlive((object) holder);
    return structObj;
  }

  /// <summary>
  /// List of TaskReportDsc elements, built with the shared vector steps and the 4-byte minimum.
  /// </summary>
  internal static unsafe IExtendedList<TaskReportDsc> GetTaskReportDscVector(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    if (4UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    void* fieldAddress = (void*) ((IntPtr) holder.GetValue() + (int) offset);
    eka.SerObjFieldInfo* serObjFieldInfoPtr = Module1.GetFieldInfo((cSerializable*) holder.GetValue(), fieldAddress, (eka.SerObjDescriptor*) null);
    if ((IntPtr) serObjFieldInfoPtr == (IntPtr) 0)
      throw new ArgumentException("failed: fieldDescriptor");
    VectorOfStructsWrapper<TaskReportDsc> structsWrapper = new VectorOfStructsWrapper<TaskReportDsc>((IStructHolder) new StructHolderFieldReference(holder, fieldAddress), *(int*) ((byte*) serObjFieldInfoPtr + 28));
    GC.KeepAlive((object) holder);
    return (IExtendedList<TaskReportDsc>) structsWrapper;
  }

  /// <summary>
  /// Single embedded ProfileExList struct, built with the same field reference and factory steps as
  /// the other single-struct getters.
  /// </summary>
  internal static unsafe ProfileExList GetProfileExList(
    IStructHolder holder,
    uint offset,
    uint size,
    uint position)
  {
    if (8UL > (ulong) size)
      throw new ArgumentException("failed: sizeof(T) <= size");
    int fieldAddress = (int) ((int) offset + (nint) holder.GetValue());
    // The cast works as in GetZoneAddresses: an incompatible factory result throws rather than
    // giving null.
    ProfileExList structObj = (ProfileExList) StructFactory.Create((IStructHolder) new StructHolderFieldReference(holder, fieldAddress));
    GC.KeepAlive((object) holder);
    return structObj;
  }
}
