namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    using System.Collections.Concurrent;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    /// <summary>
    /// Module controlling product restart<br/>
    /// The product restart need in different cases, for example after
    /// updating product version or after removing exploit mitigation install<br/>
    /// The purpose of this module is coordination product restart
    /// with different component inside and outside of the GUI process<br/>
    /// </summary>
    internal class RestartControlProxy : BaseProxy,  IRestartControl
    {
        /// <summary>
        /// Only forwards construction arguments to BaseProxy.
        /// </summary>
        unsafe internal RestartControlProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }


        bool IRestartControl.RestartService() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool IRestartControl.RestartApplication() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool IRestartControl.RestartOs() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool IRestartControl.RestartProcess(long pid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool IRestartControl.RestartApplicationWithParameters(string parameters) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool IRestartControl.RestartServiceWithParameters(string parameters) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

}
