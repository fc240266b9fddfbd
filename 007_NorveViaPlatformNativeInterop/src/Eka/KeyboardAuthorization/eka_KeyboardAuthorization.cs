/*
 * Declares the keyboard-authorization services. A factory creates an IAuthorizationController for
 * an authorization id; the controller returns an authorization code, a bar code as bytes and an
 * attempts count, and marks the keyboard authorized, not authorized or cancelled. A second factory
 * creates an input processor for an authorization id, given an IInputHandler that the caller
 * supplies. Keypresses then arrive through that handler as commands or single digits.
 */
namespace NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization {
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;

    [Interface(Id = 339544095)]
    public interface IAuthorizationControllerFactory : IUnknownInterface, IDisposable {
        ResultCode CreateAuthorizationController(uint authorizationId, out IAuthorizationController controller);
    }

    [Interface(Id = 2076218235)]
    public interface IAuthorizationController : IUnknownInterface, IDisposable {
        ResultCode GetAuthorizationCode(out string code);
        ResultCode GetAuthorizationBarCode(out IList<byte> barCode);
        ResultCode GetAuthorizationAttemptsCount(out uint attemptsCount);
        ResultCode SetKeyboardAuthorized(string authorizationCode);
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetKeyboardNotAuthorized();
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetAuthorizationCancelled();
    }

    /// <summary>
    /// Commands are sequential codes from 0 to 4, not bits, so they aren't combined.
    /// </summary>
    public enum InputCommand : uint {
        Clear = 0, Cancel = 1, Confirm = 2, Activate = 3,
        // The escape key, which the authorization view model accepts and ignores (appended, next free value).
        Escape = 4
    }

    [Interface(Id = 3180038699)]
    public interface IInputHandler : IUnknownInterface {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnCommandInput(InputCommand command);
        /// <summary>
        /// Each digit arrives as a single signed byte, not as a character.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnDigitInput(sbyte digit);
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct InputHandlerStub {
        long agbp;
    }

    [Interface(Id = 3626296076)]
    public interface IInputProcessorFactory : IUnknownInterface, IDisposable {
        /// <summary>
        /// The handler goes in and the processor comes back through the out parameter, for the
        /// authorizationId given.
        /// </summary>
        ResultCode CreateInputProcessor(uint authorizationId, IInputHandler handler, out IInputProcessor processor);
    }
}
