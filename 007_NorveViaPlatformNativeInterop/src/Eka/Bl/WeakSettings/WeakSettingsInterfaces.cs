using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

// The weak-settings interfaces that WeakSettingsDefinitions.cs implements and its callers use, with the
// members they call. Ids: CRC-32 of each dotted native name (bl.weak_settings.<name>), the rule that
// gives the known ids of the scan manager, operation result and per-user facade (factory) proxies.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings
{
    /// <summary>
    /// State of the weak settings scan task; the members the scan page reads, in the next free values.
    /// </summary>
    public enum WeakSettingsScanState
    {
        NotStarted,
        Running,
        Error
    }

    [Interface(Id = 3086608340u)]
    public interface IWeakSettingsAutoDetectionStateEvents : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnWeakSettingsAutoDetectionStateChanged([MarshalAs(UnmanagedType.U1)] bool isEnabled);
    }

    [Interface(Id = 210061650u)]
    public interface IWeakSettingsScanStateEvents : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnWeakSettingsScanStateChanged(WeakSettingsScanState newState);
    }

    [Interface(Id = 2406663169u)]
    public interface IWeakSettingsPerUserFacadeEvents : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnWeakSettingsChanged(IList<WeakSettingInfo> weakSettings);
    }

    [Interface(Id = 2622780934u)]
    public interface IWeakSettingsScanManager : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool CancelScan();

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetWeakSettingsScanState(ref WeakSettingsScanState state);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetWeakSettingsScanLastRunTime(ref DateTime lastRunTime);
    }

    [Interface(Id = 1989088190u)]
    public interface IWeakSettingsOperationResult : IUnknownInterface, IDisposable
    {
    }

    [Interface(Id = 451179378u)]
    public interface IWeakSettingsPerUserFacadeFactory : IUnknownInterface, IDisposable
    {
        ResultCode GetPerUserFacade(ref IWeakSettingsPerUserFacade facade);
    }
}
