/*
 * Wraps the top-level native traffic-monitor settings record and reaches its parts through nested
 * wrappers over the same holder. Reading PortsMonitoring returns a wrapper. Assigning it hands
 * both native addresses to Module1.AssignPortsMonitoringSettings rather than storing the given
 * wrapper. Equals compares PortsMonitoring, TrafficDecoding and CustomRootCA in that order and
 * stops at the first mismatch.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings;

[NativeStructInfo(Id = 1155708417u)]
public partial class Settings : EkaStruct, IUnknownStruct
{
    /// <summary>
    /// The internal constructors pass the attribute's id; the protected pair is for derived
    /// wrappers with their own id.
    /// </summary>
    internal Settings(IStructHolder holder)
        : base(holder, 1155708417u)
    {
    }

    internal unsafe Settings(IStructHolder owner, void* pointer)
        : base(owner, pointer, 1155708417u)
    {
    }

    protected unsafe Settings(IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
    {
    }

    protected Settings(IStructHolder holder, uint id)
        : base(holder, id)
    {
    }

    internal unsafe ksc_settings_compatibility.TrafficMonitorSettings.Settings* GetNativePointer()
    {
        return (ksc_settings_compatibility.TrafficMonitorSettings.Settings*)GetNativeValue();
    }

    public unsafe PortsMonitoringSettings PortsMonitoring
    {
        get
        {
            ksc_settings_compatibility.TrafficMonitorSettings.Settings* value = (ksc_settings_compatibility.TrafficMonitorSettings.Settings*)GetNativeValue();
            // Each read builds a new PortsMonitoringSettings over this record's address and
            // holder.
            PortsMonitoringSettings result = new PortsMonitoringSettings(m_holder, value);
            GC.KeepAlive(this);
            return result;
        }
        set
        {
            // The source address comes from the incoming wrapper and the destination is this
            // record; KeepAlive on value after the call keeps the source wrapper reachable until
            // Module1 has finished with its pointer.
            void* nativeValue = value.NativeValue;
            Module1.AssignPortsMonitoringSettings((ksc_settings_compatibility.TrafficMonitorSettings.PortsMonitoringSettings*)GetNativeValue(), (ksc_settings_compatibility.TrafficMonitorSettings.PortsMonitoringSettings*)nativeValue);
            GC.KeepAlive(this);
            GC.KeepAlive(value);
            GC.KeepAlive(this);
        }
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object? obj)
    {
        if (obj == null)
        {
            return false;
        }

        Settings settings;
        bool result;
        if ((settings = obj as Settings) == null)
        {
            result = false;
        }
        else
        {
            // result stays false unless all three parts match; if PortsMonitoring differs,
            // TrafficDecoding and CustomRootCA are never read.
            result = false;
            PortsMonitoringSettings portsMonitoring = PortsMonitoring;
            PortsMonitoringSettings portsMonitoring2 = settings.PortsMonitoring;
            if (portsMonitoring.Equals(portsMonitoring2))
            {
                TrafficDecodingSettings trafficDecoding = TrafficDecoding;
                TrafficDecodingSettings trafficDecoding2 = settings.TrafficDecoding;
                if (trafficDecoding.Equals(trafficDecoding2))
                {
                    CustomRootCASettings customRootCA = CustomRootCA;
                    CustomRootCASettings customRootCA2 = settings.CustomRootCA;
                    result = customRootCA.Equals(customRootCA2);
                }
            }
        }

        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}
