/*
 * Declares the agreements contract: callers read agreement lists, register AcceptanceFact values
 * one at a time or as a batch, and look facts up by agreement name, by AgreementWithVersion, or
 * all at once. Implementations also carry Dispose through IDisposable.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Collections;
using System.Collections.Generic;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Interface Declaration

    [Interface(Id = 1874101781u)]
    public interface IAgreementsManager : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface 
    {
        #region //Method Declarations
        #region "GetAgreements" Method
        IList<Agreement> GetAgreements();
        #endregion

        #region "GetAuxiliaryAgreements" Method
        /// <summary>
        /// Unlike GetAgreements, this returns a ResultCode and hands the list through an out
        /// parameter, so the caller need not initialise it but should check the code before using
        /// the list.
        /// </summary>
        ResultCode GetAuxiliaryAgreements(out IList<Agreement> agreement);
        #endregion

        #region "RegisterAcceptanceFact" Method
        ResultCode RegisterAcceptanceFact(AcceptanceFact fact);
        #endregion

        #region "RegisterAcceptanceFacts" Method
        ResultCode RegisterAcceptanceFacts(IList<AcceptanceFact> facts);
        #endregion

        #region "GetAcceptanceFact" Method
        /// <summary>
        /// Lookup by name gives a ResultCode plus an out fact, while GetAcceptanceFactWithVersion
        /// returns its fact directly with no status code.
        /// </summary>
        ResultCode GetAcceptanceFact(string agreement, out AcceptanceFact fact);
        #endregion

        #region "GetAcceptanceFactWithVersion" Method
        AcceptanceFact GetAcceptanceFactWithVersion(AgreementWithVersion agreement);
        #endregion

        #region "GetAllAcceptanceFacts" Method
        IList<AcceptanceFact> GetAllAcceptanceFacts();
        #endregion

        #region "GetAllAcceptanceFactInfos" Method
        IList<AcceptanceFactInfo> GetAllAcceptanceFactInfos();
        #endregion
        #endregion
    }    
    #endregion
}
