/*
 * Public static delegate for exceptions in event handlers. It defaults to CommonExceptionPolicy's
 * handler, and any caller may reassign it.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
  public class NativeInteropExceptionPolicy
  {
    public static Action<Exception> ProcessExceptionInEventHandler =
      CommonExceptionPolicy.ProcessExceptionInEventHandler;
  }
}
