/*
 * Wraps a native eka.IObject as IPreinstalledCodeWriter, passing the object and service-locator
 * pointers to BaseProxy and declaring no other members.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class PreinstalledCodeWriterProxy :
        global::NorveVia.Platform.NativeInterop.Details.BaseProxy,
        IPreinstalledCodeWriter
    {
        unsafe internal PreinstalledCodeWriterProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
