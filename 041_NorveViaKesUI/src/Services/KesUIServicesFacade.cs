namespace NorveVia.Kes.UI.Services
{
    using System;
    using System.Diagnostics;
    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
    using NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.ScreenshotProtectionManager;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;

    /// <summary>
    /// Restart and screenshot-protection calls that are not supported here report success, so
    /// callers carry on as if they worked.
    /// </summary>
    public sealed class KesUIServicesFacade : IRestartControlFacade, ISelfDefenceControlFacade
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Settings");

        private readonly ICommonActionsExecuter _commonActionsExecuter;

        public KesUIServicesFacade(ICommonActionsExecuter commonActionsExecuter)
        {
            Guard.ArgumentIsNotNull(commonActionsExecuter, nameof(commonActionsExecuter));
            _commonActionsExecuter = commonActionsExecuter;
        }

        /// <summary>
        /// Only OS restart does real work; its result comes from the common actions executer.
        /// </summary>
        public bool RestartOs()
        {
            Tracer.TraceInformation("Call to KesRestartControl.RestartOs");
            return _commonActionsExecuter.Reboot();
        }

        public bool RestartService()
        {
            // Kes does not have Service type
            return true;
        }

        public bool RestartApplication()
        {
            // Application type is not supported yet
            return true;
        }

        public bool RestartProcess(int pid)
        {
            // Process type is not supported yet
            return true;
        }

        public bool RestartApplicationWithParameters(string parameters)
        {
            // RestartApplicationWithParameters type is not supported yet
            return true;
        }

        public bool RestartServiceWithParameters(string parameters)
        {
            // RestartServiceWithParameters type is not supported yet
            return true;
        }

        /// <summary>
        /// Holds nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Always throws, whatever T is.
        /// </summary>
        public T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        public bool StartScreenshotProtectionSession()
        {
            // this method may be called when klif driver is not present 
            return true;
        }

        public bool StopScreenshotProtectionSession()
        {
            // this method may be called when klif driver is not present 
            return true;
        }

        public bool UpdateProtectedRect(Rect rect)
        {
            // this method may be called when klif driver is not present 
            return true;
        }

        /// <summary>
        /// Reports the driver as available even when it is not, matching the other screenshot
        /// methods.
        /// </summary>
        public bool IsKlifAvailable()
        {
            // this method may be called when klif driver is not present
            return true;
        }
    }
}
