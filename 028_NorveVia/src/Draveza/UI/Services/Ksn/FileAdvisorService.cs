/*
 * Looks up what the product knows about a file and reports it as an Option: cloud reputation data,
 * basic file details, or signature details. Path-based requests first resolve the path to a module
 * through IModuleInfoProvider. Cloud requests then pass that module's Id to IModuleKsnInfoProvider
 * together with a callback object. Each entry point returns or reports None when its input is
 * empty or a lookup step fails. The Task overload wraps the callback form.
 */
namespace NorveVia.Kis.UI.Services.Ksn
{
    using NorveVia.Kis.UI.Services.ApplicationControl;
    using NorveVia.Platform.NativeInterop;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Eka.AppCtrl;
    using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
    using NorveVia.UI.Framework;
    using NorveVia.UI.Framework.Eka.Extensions.Optional;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;
    using NorveVia.UI.Framework.NativeMethods.Api.Shell32;
    using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;
    using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Structs;
    using NorveVia.UI.Framework.Threading.Executing;
    using NorveVia.UI.Platform.Services.ApplicationControl;
    using System;
    using System.Threading.Tasks;

    public sealed class FileAdvisorService
    {
        /// <summary>
        /// One tracer is shared by every instance of the service.
        /// </summary>
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("FileAdvisor");

        private readonly IModuleKsnInfoProvider _moduleKsnInfoProvider;
        private readonly IModuleInfoProvider _moduleInfoProvider;

        public FileAdvisorService(IModuleKsnInfoProvider moduleKsnInfoProvider, IModuleInfoProvider moduleInfoProvider)
        {
            Guard.ArgumentIsNotNull(moduleKsnInfoProvider);
            Guard.ArgumentIsNotNull(moduleInfoProvider);

            _moduleKsnInfoProvider = moduleKsnInfoProvider;
            _moduleInfoProvider = moduleInfoProvider;
        }

        /// <summary>
        /// When the method stops before a request is launched, the action runs synchronously on the
        /// caller's thread. Once a request is launched, the outcome arrives through
        /// ModuleKsnInfoCallback and is handed to Executers.InUiAsync.
        /// </summary>
        public void TryGetCloudFileInfoAsync(string filePath, Action<Option<ModuleKsnInfo>> onRequestCompletedAction)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                Tracer.TraceInformation("filePath is empty. Skip retrieving cloud info.");
                onRequestCompletedAction(Option.None<ModuleKsnInfo>());
                return;
            }

            // LiftToNullable maps the optional module info to its Id, so moduleId is null when no
            // module is known for the path.
            ulong? moduleId = _moduleInfoProvider.TryGetModuleInfoByPath(filePath).LiftToNullable(i => i.Id);
            if (moduleId.HasValue)
            {
                // The first delegate reads cb.Value as the fetched info, and the second reads
                // cb.Result as a result code.
                var callback = new ModuleKsnInfoCallback(
                    moduleId.Value,
                    cb =>
                    {
                        // Missing WocInfo is only logged, and the info is still delivered as Some.
                        if (!cb.Value.WocInfo.IsValid())
                        {
                            Tracer.TraceInformation($"There is no WisdomOfCrowdsInfo for {filePath}");
                        }
                        // Completion is queued through Executers.InUiAsync instead of calling the
                        // action inline.
                        Executers.InUiAsync(() => onRequestCompletedAction(Option.Some(cb.Value)));
                    },
                    cb =>
                    {
                        // X8 prints the code as eight hex digits, so a result of 5 appears as
                        // 0x00000005.
                        Tracer.TraceInformation($"Can not get ModuleKsnInfo for {filePath} (0x{cb.Result:X8})");
                        Executers.InUiAsync(() => onRequestCompletedAction(Option.None<ModuleKsnInfo>()));
                    });

                // Only sOk counts as a launched request. Any other code is reported as None
                // directly, without going through InUiAsync.
                var errorCode = _moduleKsnInfoProvider.GetKsnInfoAsync(moduleId.Value, callback);
                if (errorCode != ResultCode.sOk)
                {
                    Tracer.TraceInformation($"Can not launch GetKsnInfoAsync for {filePath}. Error: {errorCode}");
                    onRequestCompletedAction(Option.None<ModuleKsnInfo>());
                }
            }
            else
            {
                Tracer.TraceInformation($"Can not get ModuleKsnInfo for {filePath} (there is no ModuleInfo)");
                onRequestCompletedAction(Option.None<ModuleKsnInfo>());
            }
        }

        /// <summary>
        /// The action passed in is tcs.SetResult, so the task completes with the Option the
        /// callback form reports, on whichever thread reports it. No timeout or cancellation is
        /// added here.
        /// </summary>
        public Task<Option<ModuleKsnInfo>> TryGetCloudFileInfoAsync(string filePath)
        {
            TaskCompletionSource<Option<ModuleKsnInfo>> tcs = new TaskCompletionSource<Option<ModuleKsnInfo>>();
            TryGetCloudFileInfoAsync(filePath, tcs.SetResult);
            return tcs.Task;
        }

        /// <summary>
        /// Worker blocks while getting file info from helper.
        /// </summary>
        /// <param name="moduleId">Module ID.</param>
        /// <returns>File info, or none if it is not available.</returns>
        public Option<FileInfo> TryGetFileInfo(ulong moduleId)
        {
            // A zero id is treated as no module, and the provider is not queried.
            if (moduleId == 0)
            {
                Tracer.TraceInformation("moduleId is 0. Skip getting file info");
                return Option.None<FileInfo>();
            }

            // Path and display type name come from the module's recorded Path, not from a
            // caller-supplied string. None from the provider passes through unchanged.
            return _moduleInfoProvider.TryGetModuleInfo(moduleId).Lift(
                moduleInfo => new FileInfo
                {
                    CreationTime = moduleInfo.TimesInfo.Create,
                    ModificationTime = moduleInfo.TimesInfo.Modify,
                    Version = moduleInfo.VersionInfo.FileVersionString,
                    Company = moduleInfo.VersionInfo.Vendor,
                    ProductName = moduleInfo.VersionInfo.Description,
                    Size = moduleInfo.Size,
                    DisplayTypeName = GetDisplayTypeName(moduleInfo.Path),
                    Path = moduleInfo.Path
                });
        }

        /// <summary>
        /// Worker blocks while getting file info from helper.
        /// </summary>
        /// <param name="filePath">File path.</param>
        /// <returns>File info, or none if it is not available.</returns>
        public Option<FileInfo> TryGetFileInfo(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                Tracer.TraceInformation("filePath is null or empty. Skip getting file info");
                return Option.None<FileInfo>();
            }

            // Unlike the id overload, Path and DisplayTypeName use the caller's filePath instead
            // of moduleInfo.Path.
            return _moduleInfoProvider.TryGetModuleInfoByPath(filePath).Lift(
                moduleInfo => new FileInfo
                {
                    CreationTime = moduleInfo.TimesInfo.Create,
                    ModificationTime = moduleInfo.TimesInfo.Modify,
                    Version = moduleInfo.VersionInfo.FileVersionString,
                    Company = moduleInfo.VersionInfo.Vendor,
                    ProductName = moduleInfo.VersionInfo.Description,
                    Size = moduleInfo.Size,
                    DisplayTypeName = GetDisplayTypeName(filePath),
                    Path = filePath
                });
        }

        /// <summary>
        /// Worker blocks while getting signature info from helper.
        /// </summary>
        /// <param name="filePath">File path.</param>
        /// <returns>Signature info, or none if it is not available.</returns>
        public Option<SignatureInfo> TryGetSignatureInfo(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                Tracer.TraceInformation("filePath is empty. Skip getting signature info");
                return Option.None<SignatureInfo>();
            }

            // SignatureInfo.Create runs only when the provider returns signature data; otherwise
            // None passes through.
            return _moduleInfoProvider.TryGetModuleSignatureInfoByPath(filePath).Lift(SignatureInfo.Create);
        }

        private static string GetDisplayTypeName(string fileName)
        {
            ShFileInfo sfi = new ShFileInfo();
            // With UseFileAttributes the shell does not open the file. It derives the type name
            // from the name and the Normal attribute passed in, so a path to a file that does not
            // exist still gets a type name.
            IntPtr retval = Shell32Dll.SHGetFileInfo(
                    fileName,
                    FileAttributeFlags.Normal,
                    ref sfi,
                    ShFileInfo.ShFileInfoSize,
                    ShGetFileInfoFlags.TypeName | ShGetFileInfoFlags.UseFileAttributes);

            // A zero return means the call failed, and null is returned. A FileInfo can therefore
            // be Some while its DisplayTypeName is null.
            return retval != IntPtr.Zero ? sfi.TypeName : null;
        }
    }
}
