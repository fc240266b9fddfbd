/*
 * Hands out two repositories, one for registry problems and one for junk files; each extends
 * IDisposable, so each can be disposed on its own.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools.JunkFiles;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Interface Declaration

    [Interface(Id = 1468775940u)]
    public interface IProblemRepositoryProvider : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface 
    {
        #region //Method Declarations
        #region "GetRegistryProblemRepository" Method
        /// <summary>
        /// Both getters return their repository directly, with no ResultCode, and take no
        /// arguments.
        /// </summary>
        IRegistryProblemRepository GetRegistryProblemRepository();
        #endregion

        #region "GetJunkFileRepository" Method
        IJunkFileRepository GetJunkFileRepository();
        #endregion
        #endregion
    }    
    #endregion
}
