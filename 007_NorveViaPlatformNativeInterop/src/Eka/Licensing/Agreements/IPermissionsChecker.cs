/*
 * Asks whether a feature, named by a uint id, is allowed.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Interface Declaration

    [Interface(Id = 2633478724u)]
    public interface IPermissionsChecker : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface 
    {
        #region //Method Declarations
        #region "IsFeatureAllowed" Method
        /// <summary>
        /// The answer is a ResultCode, not a bool, so callers compare the code instead of testing
        /// for true.
        /// </summary>
        ResultCode IsFeatureAllowed(uint featureId);
        #endregion
        #endregion
    }    
    #endregion
}
