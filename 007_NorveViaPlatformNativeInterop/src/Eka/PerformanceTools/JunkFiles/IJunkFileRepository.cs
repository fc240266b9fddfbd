/*
 * Extends a same-named interface from the AppCtrl UI namespace with one more query,
 * HasMoreJunkFiles.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools.JunkFiles
{
    #region //Interface Declaration
    /// <summary>
    /// The base is fully qualified because inside this namespace the bare name IJunkFileRepository
    /// resolves to this interface itself, not to the imported one.
    /// </summary>
    [Interface(Id = 3960637724u)]
    public interface IJunkFileRepository : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IJunkFileRepository 
    {
        #region //Method Declarations
        #region "HasMoreJunkFiles" Method
        [return: MarshalAs(UnmanagedType.U1)]
        bool HasMoreJunkFiles();
        #endregion
        #endregion
    }
    #endregion

}
