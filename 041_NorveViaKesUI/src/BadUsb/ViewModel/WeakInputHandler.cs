/*
 * Forwards keyboard-authorization input to a view model that is held only through a weak
 * reference, so this forwarder does not keep the view model alive. Once the view model has been
 * collected, or Dispose has cleared the reference, both input methods return false.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.BadUsb.ViewModel
{
    internal sealed class WeakInputHandler: IInputHandler, IDisposable
    {
        internal WeakInputHandler(KeyboardAuthorizationRequestViewModel inputHandler)
        {
            Guard.ArgumentIsNotNull(inputHandler);
            _handler    = new WeakReference(inputHandler);
        }

        public bool OnCommandInput(InputCommand command) => GetHandler()?.OnCommandInput(command) ?? default;
        bool IInputHandler.OnDigitInput(sbyte digit) => OnDigitInput(digit);
        public bool OnDigitInput(sbyte digit) => GetHandler()?.OnDigitInput(digit) ?? default;

        /// <summary>
        /// Interface lookup is not supported here and throws on every call.
        /// </summary>
        public T QueryInterface<T>() => throw new NotSupportedException();
        private KeyboardAuthorizationRequestViewModel? GetHandler() => _handler.Target as KeyboardAuthorizationRequestViewModel;
        public void Dispose() => _handler.Target = null;

        private readonly WeakReference _handler;
    }
}
