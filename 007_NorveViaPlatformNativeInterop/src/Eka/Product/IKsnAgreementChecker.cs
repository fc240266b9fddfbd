/*
 * Answers whether Ksn approval is needed and whether policy supports the agreement, and records
 * confirmations of Ksn services and of a licence agreement.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    #region //Interface Declaration
    [Interface(Id = 2000166217u)]
    public interface IKsnAgreementChecker : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        #region //Method Declarations
        #region "IsNeedKsnApproval" Method
        /// <summary>
        /// agreementChanged is ref, so it must hold a value before the call and may be overwritten
        /// by it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsNeedKsnApproval(ref bool agreementChanged);
        #endregion

        #region "IsKsnAgreementSupportedByPolicy" Method
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsKsnAgreementSupportedByPolicy();
        #endregion

        #region "ConfirmKsnServices" Method
        [return: MarshalAs(UnmanagedType.U1)]
        bool ConfirmKsnServices(IList<ConfirmServiceData> confirmServices);
        #endregion

        #region "ConfirmLicenseAgreement" Method
        /// <summary>
        /// Takes the KsnLicenseType being confirmed and a DateTime named installData, and returns a
        /// one-byte bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ConfirmLicenseAgreement(KsnLicenseType type, DateTime installData);
        #endregion
        #endregion
    }
    #endregion

}
