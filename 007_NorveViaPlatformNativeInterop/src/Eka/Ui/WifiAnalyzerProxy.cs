using System.Runtime.InteropServices.ComTypes;

namespace NorveVia.Platform.NativeInterop.Eka.Ui
{
    /// <summary>
    /// Proxy over a native object; the behaviour lives in BaseProxy.
    /// </summary>
    internal class WifiAnalyzerProxy : Details.BaseProxy, IWifiAnalyzer
    {
        /// <summary>
        /// Takes raw native pointers, so callers must pass pointers that stay valid.
        /// </summary>
        unsafe internal WifiAnalyzerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator) {}
    }
}
