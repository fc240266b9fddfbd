/*
 * Sends text under MailSenderSettings through one call.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Interface Declaration

    [Interface(Id = 2680336302u)]
    public interface IMailSender : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface 
    {
        #region //Method Declarations
        #region "Send" Method
        /// <summary>
        /// Unlike IMailer.SendMail there are no recipients, subject or attachments here, and the
        /// outcome is a ResultCode.
        /// </summary>
        ResultCode Send(string text, MailSenderSettings settings);
        #endregion
        #endregion
    }    
    #endregion
}
