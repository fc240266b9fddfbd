/*
 * Declares the support-info collector, which starts and stops sessions, clears traces, and reports
 * on and launches the troubleshooter. The events interface receives state changes as
 * TroubleshooterState values.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools
{
    /// <summary>
    /// StartSession and LaunchTroubleshooter return a ResultCode, and the stop and clear methods
    /// return a one-byte bool. The two troubleshooter queries return their values directly, and
    /// GetTroubleshooterStartupInfo is keyed by initiatorPid.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3265386772u)]
    public interface ISupportInfoCollector: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        ResultCode StartSession(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.SessionConfig sessionConfig);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool StopSession();
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool StopSessionAndClearTraces();
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool ClearNetworkTraces();
        NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.TroubleshooterState GetTroubleshooterState();
        NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.StartupInfo GetTroubleshooterStartupInfo(System.UInt32 initiatorPid);
        ResultCode LaunchTroubleshooter();
    }
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 796210071u)]
    public interface ISupportInfoCollectorEvents: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnStateChanged(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.TroubleshooterState newState);
    }
}
