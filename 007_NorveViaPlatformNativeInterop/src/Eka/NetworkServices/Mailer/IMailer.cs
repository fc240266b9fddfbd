/*
 * Sends one mail to a list of Recipient values, with a subject, a body and a list of Attachment
 * values, in a single call.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.NetworkServices.Mailer
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Interface Declaration

    [Interface(Id = 1418253194u)]
    public interface IMailer : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface 
    {
        #region //Method Declarations
        #region "SendMail" Method
        /// <summary>
        /// Only a bool, marshalled as one byte, comes back; there is no status code or error
        /// detail.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SendMail(IList<Recipient> recipients, string subject, string body, IList<Attachment> attachments);
        #endregion
        #endregion
    }    
    #endregion
}
