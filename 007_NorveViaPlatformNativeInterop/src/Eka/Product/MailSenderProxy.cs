/*
 * Implements IMailSender on BaseProxy with a single explicit Send method.
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product
{
  internal class MailSenderProxy : BaseProxy, IMailSender
  {
    internal unsafe MailSenderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }
        /// <summary>
        /// Takes the text and settings but throws the exception from NativeObjectCall.Absent()
        /// instead of returning a ResultCode.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.IMailSender.Send(string @text, global::NorveVia.Platform.NativeInterop.Eka.Product.MailSenderSettings @settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
