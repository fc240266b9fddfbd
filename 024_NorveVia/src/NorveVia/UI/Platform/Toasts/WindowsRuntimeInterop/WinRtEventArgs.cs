/*
 * Immutable event arguments that carry the original Windows Runtime sender and arguments as
 * untyped objects.
 */
using System;

namespace NorveVia.UI.Platform.Toasts.WindowsRuntimeInterop
{
    public sealed class WinRtEventArgs: EventArgs
    {
        public WinRtEventArgs(object sender, object innerArgs)
        {
            this.Sender = sender;
            this.InnerArgs = innerArgs;
        }

        public object Sender { get; }

        public object InnerArgs { get; }
    }
}
