/*
 * Wraps a native traffic-decoding settings record and exposes DecodingMode as a
 * PolicyValue7970b628 over the same holder and address. Equals chains fourteen member comparisons
 * with &&, from DecodingMode through CertificateStorageForJavaApps, and stops at the first
 * mismatch. Each native access ends with GC.KeepAlive so the wrapper stays reachable while its
 * pointer is in use.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings;

[NativeStructInfo(Id = 4003018801u)]
public partial class TrafficDecodingSettings : EkaStruct, IUnknownStruct
{
    /// <summary>
    /// The internal constructors pass the id from the NativeStructInfo attribute; the protected
    /// constructors let a derived wrapper pass its own id.
    /// </summary>
    internal TrafficDecodingSettings(IStructHolder holder)
        : base(holder, 4003018801u)
    {
    }

    internal unsafe TrafficDecodingSettings(IStructHolder owner, void* pointer)
        : base(owner, pointer, 4003018801u)
    {
    }

    protected unsafe TrafficDecodingSettings(IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
    {
    }

    protected TrafficDecodingSettings(IStructHolder holder, uint id)
        : base(holder, id)
    {
    }

    internal unsafe ksc_settings_compatibility.TrafficMonitorSettings.TrafficDecodingSettings* GetNativePointer()
    {
        return (ksc_settings_compatibility.TrafficMonitorSettings.TrafficDecodingSettings*)GetNativeValue();
    }

    /// <summary>
    /// There is no setter here; each read builds a new wrapper over this record's address, sharing
    /// this wrapper's holder.
    /// </summary>
    public unsafe PolicyValue7970b628 DecodingMode
    {
        get
        {
            ksc_settings_compatibility.TrafficMonitorSettings.TrafficDecodingSettings* value = (ksc_settings_compatibility.TrafficMonitorSettings.TrafficDecodingSettings*)GetNativeValue();
            PolicyValue7970b628 result = new PolicyValue7970b628(m_holder, value);
            GC.KeepAlive(this);
            return result;
        }
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object? obj)
    {
        // A null argument returns false before any native read; an object of another type falls
        // through to the KeepAlive calls with result false.
        if (obj == null)
        {
            return false;
        }

        TrafficDecodingSettings trafficDecodingSettings;
        bool result;
        if ((trafficDecodingSettings = obj as TrafficDecodingSettings) == null)
        {
            result = false;
        }
        else
        {
            PolicyValue7970b628 decodingMode = DecodingMode;
            PolicyValue7970b628 decodingMode2 = trafficDecodingSettings.DecodingMode;
            // Each member's own Equals decides its step; if BreakSSLv2Connections differs, the
            // nine members after it are never read and result is false.
            result = decodingMode.Equals(decodingMode2) && InvalidCertificateAction.Equals(trafficDecodingSettings.InvalidCertificateAction) && DecodingErrorAction.Equals(trafficDecodingSettings.DecodingErrorAction) && DomainExclusions.Equals(trafficDecodingSettings.DomainExclusions) && BreakSSLv2Connections.Equals(trafficDecodingSettings.BreakSSLv2Connections) && DecodeSslWithEvCertificate.Equals(trafficDecodingSettings.DecodeSslWithEvCertificate) && LimitTraffic.Equals(trafficDecodingSettings.LimitTraffic) && EmbededScript.Equals(trafficDecodingSettings.EmbededScript) && CheckMozillaProduct.Equals(trafficDecodingSettings.CheckMozillaProduct) && CertificateStorage.Equals(trafficDecodingSettings.CertificateStorage) && BreakSSLv3Connections.Equals(trafficDecodingSettings.BreakSSLv3Connections) && BreakTLSv1Connections.Equals(trafficDecodingSettings.BreakTLSv1Connections) && CheckJavaApplications.Equals(trafficDecodingSettings.CheckJavaApplications) && CertificateStorageForJavaApps.Equals(trafficDecodingSettings.CertificateStorageForJavaApps);
        }

        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}
