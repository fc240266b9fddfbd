/*
 * Adds one product-level check on top of ExceptionSignaturesConfigBase: whether the service runs
 * the latest binaries. It reads the IsServiceUsingLatestBinaries value under the product data key
 * in HKEY_LOCAL_MACHINE.
 */
namespace NorveVia.UI.Core.Exceptions
{
    #region Usings

    using System;
    using NorveVia.Platform.NativeInterop;
    using Microsoft.Win32;
    using UI.Framework.Log;

    #endregion

    /// <summary>
    /// Класс предоставляет доступ к сигнатурам исключений, закрытых на уровне продукта
    /// </summary>
    public abstract class LanrotorExceptionSignaturesConfig : ExceptionSignaturesConfigBase
    {
        #region Constructor

        /// <summary>
        /// Конструктор LanrotorExceptionSignaturesConfig
        /// </summary>
        public LanrotorExceptionSignaturesConfig(bool supportRollbackAfterFailedCustomSkin = false, bool generateBsodEventIfRequired = false)
            : base(supportRollbackAfterFailedCustomSkin, generateBsodEventIfRequired)
        {
        }

        #endregion

        #region Methods overriding

        public override bool IsServiceUsingLatestBinaries()
        {
            // Registry.LocalMachine formats as its name "HKEY_LOCAL_MACHINE", which gives the full
            // key path that Registry.GetValue expects.
            var registryKey = string.Format("{0}\\{1}", Registry.LocalMachine, NativeConstants.ProductDataRegistryPath);

            // Registry.GetValue returns null when the key itself is missing. It returns the
            // default 1 when the key exists but the value does not, so a missing value also means
            // true.
            var isServiceUsingLatestBinaries = Registry.GetValue(registryKey, "IsServiceUsingLatestBinaries", 1);
            if (isServiceUsingLatestBinaries == null)
            {
                Tracer.TraceError("Key path " + registryKey + " was not found in registry. Can't obtain its child value IsServiceUsingLatestBinaries");

                // Registry key was not created. Service.exe modules still can be upgraded and have no signed skins support.
                // Skins will be signed after Service.exe restart.
                isServiceUsingLatestBinaries = 1;
            }

            try
            {
                // Convert.ToInt32 accepts a DWORD or a numeric string. 1 or "1" gives true, 0
                // gives false, and text such as "yes" throws.
                return Convert.ToInt32(isServiceUsingLatestBinaries) == 1;
            }
            catch
            {
                Tracer.TraceError($"Registry value IsServiceUsingLatestBinaries can not be converted to int. The value is '{isServiceUsingLatestBinaries}'. " +
                    "Have no idea about version of binaries.");
                // Any value that will not convert is treated as not running the latest binaries.
                return false;
            }
        }

        #endregion

        #region Fields

        private static readonly ComponentTracer Tracer = ComponentTracer.Get(Log.CoreTraceComponents.Exception);

        #endregion
    }
}
