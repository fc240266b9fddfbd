/*
 * Hands out a FileShredderService and keeps the same instance while its task is running, so later
 * callers get that running service. When none is held, a new instance comes from the provider. Its
 * TaskStarting event stores it, and TaskCompleted or TaskFailed clears the store again. Outside a
 * run nothing is kept, so each call yields a fresh instance.
 */
namespace NorveVia.Kis.UI.FileShredder.Services
{
    using System;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Guards;
    
    public sealed class FileShredderServiceHolder
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("FileSherdder");

        private readonly Func<FileShredderService> _fileShredderServiceProvider;

        /// <summary>
        /// Non-null only between a held service's TaskStarting and its TaskCompleted or TaskFailed.
        /// </summary>
        private FileShredderService _fileShredderService;
        
        public FileShredderServiceHolder(Func<FileShredderService> fileShredderServiceProvider)
        {
            Guard.ArgumentIsNotNull(fileShredderServiceProvider);
            _fileShredderServiceProvider = fileShredderServiceProvider;
        }

        public FileShredderService GetFileShredderService()
        {
            if (_fileShredderService != null)
            {
                Tracer.TraceInformation($"FileShredderServiceHolder: return stored FileShredderService. Hash: {_fileShredderService.GetHashCode()}");
                return _fileShredderService;
            }

            var fileShredderService = _fileShredderServiceProvider();

            // These handlers are attached to every created instance, including ones that never
            // start a task.
            fileShredderService.TaskStarting += HoldFileShredderService;
            fileShredderService.TaskCompleted += ReleaseFileShredderService;
            // The failure code is dropped, so a failure releases the service the same way a
            // completion does.
            fileShredderService.TaskFailed += (o, e) => ReleaseFileShredderService(o);

            Tracer.TraceInformation($"FileShredderServiceHolder: create new FileShredderService. Hash: {fileShredderService.GetHashCode()}");

            return fileShredderService;
        }

        private void HoldFileShredderService(FileShredderService fileShredderService)
        {
            Guard.ArgumentIsNotNull(fileShredderService);
            // Holding requires that no service is held at the time.
            Guard.Argument(_fileShredderService == null);

            _fileShredderService = fileShredderService;
            Tracer.TraceInformation($"FileShredderServiceHolder hold FileShredderService. Hash: {_fileShredderService.GetHashCode()}");
        }

        private void ReleaseFileShredderService(FileShredderService fileShredderService)
        {
            Guard.ArgumentIsNotNull(fileShredderService);
            // Release only accepts the service that is currently held.
            Guard.Assert(ReferenceEquals(_fileShredderService, fileShredderService), nameof(ReferenceEquals) + "(_" + nameof(fileShredderService) + ", " + nameof(fileShredderService) + ")");

            _fileShredderService = null;
            Tracer.TraceInformation($"FileShredderServiceHolder release FileShredderService. Hash: {fileShredderService.GetHashCode()}");
        }
    }
}
