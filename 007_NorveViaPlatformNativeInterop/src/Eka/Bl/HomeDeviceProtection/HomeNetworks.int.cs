// The home-network records that IHomeNetworkManager, IHomeDeviceRegistry and their events hand out, with the fields
// their callers read (the device list, the network services, their trace helpers). The code gives no native struct id
// for any of them, so they are views over records the native side fills and take none of their own. The native layout
// gives no offsets: inferred in the order the callers name the fields (texts 32 bytes, vectors 16, flags one byte,
// enums four, times eight as Unix seconds, optionals and nested records 8-byte pointer slots).
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection
{
    /// <summary>Reads and writes the fields of the home-network records at their byte offsets.</summary>
    internal static unsafe class HomeNetworkFields
    {
        internal static byte* At(EkaStruct record, int offset) => (byte*)record.GetNativeValue() + offset;

        internal static string ReadText(EkaStruct record, int offset)
        {
            var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)At(record, offset)));
            GC.KeepAlive(record);
            return value;
        }

        internal static bool ReadFlag(EkaStruct record, int offset)
        {
            var value = *At(record, offset) != 0;
            GC.KeepAlive(record);
            return value;
        }

        internal static uint ReadUInt32(EkaStruct record, int offset)
        {
            var value = *(uint*)At(record, offset);
            GC.KeepAlive(record);
            return value;
        }

        internal static Option<IPAddress> ReadAddress(EkaStruct record, int offset)
        {
            var value = global::Module1.ReadOptionalIpAddress(At(record, offset));
            GC.KeepAlive(record);
            return value;
        }
    }

    /// <summary>The network adapter a connection goes through.</summary>
    public partial class Adapter : EkaStruct, IUnknownStruct
    {
        protected internal unsafe Adapter(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        public string AdapterId => HomeNetworkFields.ReadText(this, 0);

        public string Name => HomeNetworkFields.ReadText(this, 32);

        public ConnectionMedia Media => (ConnectionMedia)HomeNetworkFields.ReadUInt32(this, 64);
    }

    /// <summary>A network as the home-network manager knows it: its id, the mesh it belongs to and its name.</summary>
    public partial class NetworkDescriptor : EkaStruct, IUnknownStruct
    {
        protected internal unsafe NetworkDescriptor(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        public string Id => HomeNetworkFields.ReadText(this, 0);

        public string MeshId => HomeNetworkFields.ReadText(this, 32);

        public string HashedNetworkId => HomeNetworkFields.ReadText(this, 64);

        public string Name => HomeNetworkFields.ReadText(this, 96);
    }

    /// <summary>The state of one connection: the adapter, the network behind it and whether it is home and controlled.</summary>
    public partial class NetworkConnectionState : EkaStruct, IUnknownStruct
    {
        protected internal unsafe NetworkConnectionState(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        public unsafe Adapter Adapter => new Adapter(m_holder, HomeNetworkFields.At(this, 0), 0);

        public unsafe NetworkDescriptor Network => new NetworkDescriptor(m_holder, HomeNetworkFields.At(this, 72), 0);

        public ConnectionStatus Status => (ConnectionStatus)HomeNetworkFields.ReadUInt32(this, 200);

        public NorveVia.Platform.NativeInterop.Eka.HomeNetworks.NetworkStatus ControlStatus => (NorveVia.Platform.NativeInterop.Eka.HomeNetworks.NetworkStatus)HomeNetworkFields.ReadUInt32(this, 204);

        public bool IsConnected => HomeNetworkFields.ReadFlag(this, 208);

        public bool HasInternet => HomeNetworkFields.ReadFlag(this, 209);

        // Set through IHomeNetworkManager.SetDeviceNotificationState; inferred: the flag after HasInternet.
        public bool IsDeviceNotificationDisabled => HomeNetworkFields.ReadFlag(this, 210);

        public Option<IPAddress> Gateway => HomeNetworkFields.ReadAddress(this, 216);
    }

    /// <summary>What the user said about a device: a name and a device type of their own, each optional.</summary>
    public partial class UserProvidedDeviceInformation : EkaStruct, IUnknownStruct
    {
        protected internal unsafe UserProvidedDeviceInformation(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        // The device view model makes one to send the user's name or type; the code gives no id: the CRC-32 of
        // bl.home_device_protection.UserProvidedDeviceInformation, as SecurityFlawInfo's (unverified).
        public UserProvidedDeviceInformation() : base(NativePragueStruct.Create(1031462082U), 1031462082U)
        {
        }

        public unsafe Option<string> Name
        {
            get
            {
                var value = HomeNetworkFields.ReadFlag(this, 0) ? Option.Some(HomeNetworkFields.ReadText(this, 8)) : Option.None<string>();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)HomeNetworkFields.At(this, 8), value != null && value.HasValue ? value.Value : null);
                *HomeNetworkFields.At(this, 0) = (byte)(value != null && value.HasValue ? 1 : 0);
                GC.KeepAlive(this);
            }
        }

        public unsafe NorveVia.Platform.NativeInterop.Eka.NetworkServices.HostType? DeviceType
        {
            get => ReadOptionalEnum<NorveVia.Platform.NativeInterop.Eka.NetworkServices.HostType>(40);
            set => WriteOptionalEnum(40, value.HasValue, value.HasValue ? (uint)value.Value : 0u);
        }

        public unsafe DeviceType? DeviceTypeEx
        {
            get => ReadOptionalEnum<DeviceType>(48);
            set => WriteOptionalEnum(48, value.HasValue, value.HasValue ? (uint)value.Value : 0u);
        }

        private unsafe T? ReadOptionalEnum<T>(int offset) where T : struct, Enum
        {
            T? value = HomeNetworkFields.ReadFlag(this, offset) ? (T)Enum.ToObject(typeof(T), HomeNetworkFields.ReadUInt32(this, offset + 4)) : null;
            return value;
        }

        private unsafe void WriteOptionalEnum(int offset, bool hasValue, uint value)
        {
            *HomeNetworkFields.At(this, offset) = (byte)(hasValue ? 1 : 0);
            *(uint*)HomeNetworkFields.At(this, offset + 4) = value;
            GC.KeepAlive(this);
        }
    }

    /// <summary>A device found in a home network.</summary>
    public partial class DeviceInformation : EkaStruct, IUnknownStruct
    {
        protected internal unsafe DeviceInformation(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        public string DeviceId => HomeNetworkFields.ReadText(this, 0);

        public string NetworkId => HomeNetworkFields.ReadText(this, 32);

        public string Name => HomeNetworkFields.ReadText(this, 64);

        public string Vendor => HomeNetworkFields.ReadText(this, 96);

        public string DeviceModel => HomeNetworkFields.ReadText(this, 128);

        public string AdminPageUrl => HomeNetworkFields.ReadText(this, 160);

        public Option<IPAddress> Address => HomeNetworkFields.ReadAddress(this, 192);

        public unsafe IList<byte> MacAddress => new ByteVectorWrapper(new StructHolderFieldReference(m_holder, HomeNetworkFields.At(this, 200)));

        public HostType HostType => (HostType)HomeNetworkFields.ReadUInt32(this, 216);

        public NorveVia.Platform.NativeInterop.Eka.NetworkServices.HostType DeviceType => (NorveVia.Platform.NativeInterop.Eka.NetworkServices.HostType)HomeNetworkFields.ReadUInt32(this, 220);

        public DeviceType DeviceTypeEx => (DeviceType)HomeNetworkFields.ReadUInt32(this, 224);

        public NorveVia.Platform.NativeInterop.Eka.NetworkServices.OsFamily OsFamily => (NorveVia.Platform.NativeInterop.Eka.NetworkServices.OsFamily)HomeNetworkFields.ReadUInt32(this, 228);

        public bool IsOnline => HomeNetworkFields.ReadFlag(this, 232);

        public bool IsProtected => HomeNetworkFields.ReadFlag(this, 233);

        public bool IsNewDevice => HomeNetworkFields.ReadFlag(this, 234);

        // Read by the device view model; inferred: the flag after IsNewDevice.
        public bool IsRescanInProgress => HomeNetworkFields.ReadFlag(this, 235);

        public unsafe IList<InstalledProduct> InstalledProducts => new InstalledProductList(new StructHolderFieldReference(m_holder, HomeNetworkFields.At(this, 240)));

        public unsafe UserProvidedDeviceInformation UserProvidedInformation => new UserProvidedDeviceInformation(m_holder, HomeNetworkFields.At(this, 256), 0);

        // Read by the device view model; inferred: after the 56-byte user record, Unix seconds.
        public unsafe DateTime LastSeenTime
        {
            get
            {
                var value = global::Module1.FromUnixSeconds(*(ulong*)HomeNetworkFields.At(this, 312));
                GC.KeepAlive(this);
                return value;
            }
        }
    }

    /// <summary>A product installed on a device of the home network.</summary>
    public partial class InstalledProduct
    {
        public string Name => HomeNetworkFields.ReadText(this, 0);

        public string ServiceId => HomeNetworkFields.ReadText(this, 32);

        public bool IsCurrentUser => HomeNetworkFields.ReadFlag(this, 64);

        // Read by the device trace only; inferred: the two texts after the flag, at the next 8-byte place.
        public string LocalizedName => HomeNetworkFields.ReadText(this, 72);

        public string LocalizedDescription => HomeNetworkFields.ReadText(this, 104);
    }

    /// <summary>The open ports a scan of a device found.</summary>
    public partial class OpenPortsInfo : EkaStruct, IUnknownStruct
    {
        protected internal unsafe OpenPortsInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        public string NetworkId => HomeNetworkFields.ReadText(this, 0);

        public string NetworkName => HomeNetworkFields.ReadText(this, 32);

        public string DeviceId => HomeNetworkFields.ReadText(this, 64);

        public string DeviceName => HomeNetworkFields.ReadText(this, 96);

        public unsafe IList<ushort> Ports => new UShortList(new StructHolderFieldReference(m_holder, HomeNetworkFields.At(this, 128)));

        public unsafe DateTime LastScanTime
        {
            get
            {
                var value = global::Module1.FromUnixSeconds(*(ulong*)HomeNetworkFields.At(this, 144));
                GC.KeepAlive(this);
                return value;
            }
        }

        public bool Ignored => HomeNetworkFields.ReadFlag(this, 152);
    }
}
