/*
 * Supplies an IProcessInfoProvider that reports no processes. List queries return new empty
 * collections, and single-process lookups fail with eNotImplemented and a null result.
 * QueryInterface yields the default for the requested type. Dispose holds no resources, so it does
 * nothing.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka;

using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Kis.UI.SafeMode.ServicesStub
{
    public sealed class ProcessInfoProviderStub : IProcessInfoProvider, IUnknownInterface, IDisposable
    {
        public T QueryInterface<T>()
        {
            return default;
        }

        public void Dispose()
        {
        }

        public IList<ProcessInfo> GetProcessList()
        {
            return new List<ProcessInfo>();
        }

        /// <summary>
        /// Always fails with eNotImplemented and a null result, so callers must check the code
        /// before using processInfo.
        /// </summary>
        public ResultCode GetProcessInfo(ulong uniqueProcessId, out ProcessInfo processInfo)
        {
            processInfo = null;
            return ResultCode.eNotImplemented;
        }

        /// <summary>
        /// Follows the same contract as GetProcessInfo: whatever pid is passed, processInfo is null
        /// and the code is eNotImplemented.
        /// </summary>
        public ResultCode GetProcessInfoByPid(long processId, out ProcessInfo processInfo)
        {
            processInfo = null;
            return ResultCode.eNotImplemented;
        }

        /// <summary>
        /// Returns a fresh, default-constructed ProcessesRTInfo on each call and ignores the
        /// requested ids.
        /// </summary>
        public ProcessesRTInfo GetProcessRTInfo(IList<ulong> UniqueProcessId)
        {
            return new ProcessesRTInfo();
        }
    }
}
