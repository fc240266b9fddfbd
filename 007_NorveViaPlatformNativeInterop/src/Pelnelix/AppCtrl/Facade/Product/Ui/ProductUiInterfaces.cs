/*
 * Declares the interop contracts for querying applications, modules, processes and system
 * performance, plus a junk-file repository. Lookups often come in pairs, one by numeric id and one
 * by path. Many return a ResultCode for the status and hand the data back through an out
 * parameter. The security-rating and module KSN providers also have asynchronous calls that report
 * back through callback interfaces with separate OnComplete and OnError methods.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

using ClientHandleId_t = System.UInt32;

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui
{
    [Interface(Id = 0xE543E1C4)]
    public interface IApplicationInfoProvider : IUnknownInterface, IDisposable
    {
        ResultCode GetApplicationList(out IList<ApplicationInfo> @out);

        ResultCode GetApplicationInfo(ulong id, out ApplicationInfo @out);

        ResultCode GetApplicationInfoByPath(string path, out ApplicationInfo @out);

        /// <summary>
        /// Unlike GetApplicationInfoByPath, this returns the id directly, so no ResultCode is
        /// available to report a path that was not found.
        /// </summary>
        ulong GetApplicationIdByPath(string path);

        IList<ulong> GetDeadApplications(IList<ulong> applicationIds);

        IList<ulong> GetApplicationIdList();

        IList<ApplicationInfo> GetApplicationInfoByIdList(IList<ulong> ids);

        [return: MarshalAs(UnmanagedType.I1)] bool IsStartupInfoInitialized();
    }

    [Interface(Id = 0x8FDB7605)]
    public interface IApplicationSecurityRatingCallback : IUnknownInterface
    {
        /// <summary>
        /// A completed request delivers both the rating and an int result; OnError delivers only
        /// the int.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] bool OnComplete(ApplicationSecurityRating rating, int result);

        [return: MarshalAs(UnmanagedType.I1)] bool OnError(int result);
    }

    [Interface(Id = 0x64E671BF)]
    public interface IApplicationSecurityRatingProvider : IUnknownInterface, IDisposable
    {
        ApplicationSecurityRating GetRating(ulong id, uint timeout);

        /// <summary>
        /// Returns a bool rather than a rating; the rating itself arrives later through the
        /// callback passed in here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] bool GetRatingAsync(ulong id, uint timeout, IApplicationSecurityRatingCallback callback);
    }

    [Interface(Id = 0x45A155A0)]
    public interface IJunkFileRepository : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// The list is passed by ref, so the caller supplies a list variable that the call may fill
        /// or replace.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] bool GetJunkFileAreas(ref IList<AreaInfo> areas);
        [return: MarshalAs(UnmanagedType.I1)] bool GetJunkFiles(Area area, ref IList<FileEntry> files);
        [return: MarshalAs(UnmanagedType.I1)] bool MarkAreaForCleanup(Area area, [MarshalAs(UnmanagedType.I1)]bool mark);
        /// <summary>
        /// Marks or unmarks single entries of one area by their uint ids, whereas
        /// MarkAreaForCleanup applies the flag to the area as a whole.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] bool MarkFilesForCleanup(Area area, IList<uint> entryIds, [MarshalAs(UnmanagedType.I1)]bool mark);
        [return: MarshalAs(UnmanagedType.I1)] bool Reset();
    }

    [Interface(Id = 0x5B90DC68)]
    public interface IModuleInfoProvider : IUnknownInterface, IDisposable
    {
        ResultCode GetModuleInfo(ulong id, out ModuleInfo @out);
        ResultCode GetModuleInfoByPath(string path, out ModuleInfo @out);
        ResultCode GetModuleSignatureInfo(ulong id, out ModuleSignatureInfo @out);
        ResultCode GetModuleSignatureInfoByPath(string path, out ModuleSignatureInfo @out);
    }

    [Interface(Id = 0x76A2CE83)]
    public interface IModuleKsnInfoCallback : IUnknownInterface
    {
        [return: MarshalAs(UnmanagedType.I1)] bool OnComplete(ModuleKsnInfo info, int result);
        [return: MarshalAs(UnmanagedType.I1)] bool OnError(int result);
    }

    [Interface(Id = 0x9D9FC939)]
    public interface IModuleKsnInfoProvider : IUnknownInterface, IDisposable
    {
        ResultCode GetKsnInfo(ulong id, out ModuleKsnInfo info);
        /// <summary>
        /// Same lookup as GetKsnInfo, but the ModuleKsnInfo is delivered through the callback
        /// rather than an out parameter.
        /// </summary>
        ResultCode GetKsnInfoAsync(ulong id, IModuleKsnInfoCallback callback);
    }

    [Interface(Id = 0x55AD1C93)]
    public interface IProcessInfoProvider : IUnknownInterface, IDisposable
    {
        IList<ProcessInfo> GetProcessList();
        ResultCode GetProcessInfo(ulong id, out ProcessInfo @out);
        /// <summary>
        /// Takes the pid as a signed long, whereas GetProcessInfo takes a ulong id.
        /// </summary>
        ResultCode GetProcessInfoByPid(long id, out ProcessInfo @out);
        /// <summary>
        /// Takes a whole list of ids and returns a single ProcessesRTInfo for all of them, not one
        /// result per id.
        /// </summary>
        ProcessesRTInfo GetProcessRTInfo(IList<ulong> id);
    }

    [Interface(Id = 0x5B3C9BB5)]
    public interface ISystemPerformanceInfoProvider : IUnknownInterface, IDisposable
    {
        ResultCode GetSystemPerformanceInfo(out SystemPerformanceInfo info);
    }
}
