/*
 * Controls support data collection. StartSession takes a SessionConfig and returns a ResultCode.
 * Two stop calls differ in whether traces are cleared, and network traces can be cleared on their
 * own. GetTroubleshooterStartupInfo builds start-up data for an initiating process id.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools
{
    [Interface ( Id = 0xC2A1D914 )]
    public interface ISupportInfoCollector : IUnknownInterface, IDisposable
    {
        ResultCode StartSession ( SessionConfig sessionConfig );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool StopSession();
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool StopSessionAndClearTraces();
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool ClearNetworkTraces();
        TroubleshooterState GetTroubleshooterState();
        StartupInfo GetTroubleshooterStartupInfo ( uint initiatorPid );
        ResultCode LaunchTroubleshooter();
    }
}
