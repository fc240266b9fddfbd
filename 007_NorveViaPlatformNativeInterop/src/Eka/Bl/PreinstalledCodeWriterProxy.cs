/*
 * Wraps a native object as IPreinstalledCodeWriter through BaseProxy. Both the write call and the
 * clear call throw the exception from NativeObjectCall.Absent().
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System.Collections.Concurrent;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    /// <summary>
    /// The module designed to write license activation code during setup pack generation.
    /// </summary>
    internal class PreinstalledCodeWriterProxy : BaseProxy,  IPreinstalledCodeWriter
    {
        unsafe internal PreinstalledCodeWriterProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }


        /// <summary>
        /// The code string is not inspected, so null or empty input reaches the same throw as any
        /// other value.
        /// </summary>
        global::System.Boolean IPreinstalledCodeWriter.WritePreinstalledCode(global::System.String code) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        global::System.Boolean IPreinstalledCodeWriter.ClearPreinstalledCode() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

}
