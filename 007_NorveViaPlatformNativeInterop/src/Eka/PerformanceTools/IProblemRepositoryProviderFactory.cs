/*
 * Creates an IProblemRepositoryProvider in one of two scopes: bound to the current user or with
 * full access.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Interface Declaration

    [Interface(Id = 1894303723u)]
    public interface IProblemRepositoryProviderFactory : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface 
    {
        #region //Method Declarations
        #region "CreateProblemRepositoryProviderForCurrentUser" Method
        /// <summary>
        /// The two calls differ only in scope, not in return type, so nothing on the returned
        /// provider shows which call made it.
        /// </summary>
        IProblemRepositoryProvider CreateProblemRepositoryProviderForCurrentUser();
        #endregion

        #region "CreateFullAccessProblemRepositoryProvider" Method
        IProblemRepositoryProvider CreateFullAccessProblemRepositoryProvider();
        #endregion
        #endregion
    }    
    #endregion
}
