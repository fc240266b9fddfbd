/*
 * Receives results of an asynchronous module inventory: one call per ExecutableInfo found and one
 * when done.
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    #region //Interface Declaration
    /// <summary>
    /// Unlike the other interfaces here it does not extend IDisposable, so callers cannot wrap it
    /// in a using block.
    /// </summary>
    [Interface(Id = 3745994256u)]
    public interface IModuleInventoryCallback : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        #region //Method Declarations
        #region "OnExecutableFound" Method
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnExecutableFound(ExecutableInfo info);
        #endregion

        #region "OnCompleted" Method
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnCompleted();
        #endregion
        #endregion
    }
    #endregion

}
