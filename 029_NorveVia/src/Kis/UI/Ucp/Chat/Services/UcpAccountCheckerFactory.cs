/*
 * Creates account-existence checkers for an email on top of the native UCP account accessor and
 * translates their native callbacks into the UI-level callback interfaces. MakeAccountChecker asks
 * the accessor for a native checker and wraps it in UcpAccountCheckerAdapter. Each check or
 * captcha renewal then builds a callback adapter, stores it in that checker's holder dictionary
 * and hands it to the native checker. When the native side reports an outcome, the adapter
 * converts int result codes and the native captcha, forwards them to the UI callback and removes
 * itself from the holder, which keeps it referenced while the operation is pending.
 */
using System;
using System.Collections.Concurrent;
using NorveVia.Kis.UI.UcpRegistration.Services.AccountExistence;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Log.Extensions;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using IAccountAccessor = NorveVia.Platform.NativeInterop.Eka.Ucp.IAccountAccessor;
using EkaCaptcha = NorveVia.Platform.NativeInterop.Eka.Ucp.Captcha;

namespace NorveVia.Kis.UI.Ucp.Chat.Services
{
    internal sealed class UcpAccountCheckerFactory : IUcpAccountCheckerFactory
    {
        private readonly IAccountAccessor _accountAccessor;
        /// <summary>
        /// Maps raw native int error codes to UcpResultCode and is shared by every adapter this
        /// factory creates.
        /// </summary>
        private readonly IUcpResultCode<UcpResultCode> _resultCodeConverter;
        private readonly ITracer _tracer;

        public UcpAccountCheckerFactory(
            IAccountAccessor accountAccessor,
            IUcpResultCode<UcpResultCode> resultCodeConverter,
            ITracer<UcpAccountCheckerFactory> tracer)
        {
            Guard.ArgumentIsNotNull(accountAccessor);
            Guard.ArgumentIsNotNull(resultCodeConverter);
            Guard.ArgumentIsNotNull(tracer);

            _accountAccessor = accountAccessor;
            _resultCodeConverter = resultCodeConverter;
            _tracer = tracer;
        }

        /// <summary>
        /// Fails through Guard when the accessor returns anything other than sOk or yields a null
        /// checker. Otherwise each call returns a new adapter around a new native checker.
        /// </summary>
        public IUcpAccountChecker MakeAccountChecker(string email)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(email);

            // The email is traced only in its sensitive-trace representation.
            _tracer.TraceInformation($"Make account checker for '{email.ToSensitiveTracesRepresentation()}'");

            var result = _accountAccessor.CreateAccountExistenceChecker(email, out var checker);
            if (result != Platform.NativeInterop.Eka.ResultCode.sOk)
            {
                _tracer.TraceError($"Failed to create AccountExistenceChecker with result = '{result}'");
                Guard.Fail($"failed to create AccountExistenceChecker result = {result}");
            }

            Guard.IsNotNull(checker, "AccountExistenceChecker is null");
            // The adapter's tracer gets a class-name prefix so its messages can be told apart from
            // the factory's.
            return new UcpAccountCheckerAdapter(checker, _resultCodeConverter, _tracer.WithPrefix(nameof(UcpAccountCheckerAdapter) + ": "));
        }

        private sealed class UcpAccountCheckerAdapter : IUcpAccountChecker
        {
            private readonly IAccountExistenceChecker _checker;
            /// <summary>
            /// Used as a set whose keys are pending callback adapters and whose values are always
            /// null. Holding them here keeps each adapter referenced until it calls Release. The
            /// concurrent type lets Release run alongside new stores.
            /// </summary>
            private readonly ConcurrentDictionary<object, object> _objectsHolder = new ConcurrentDictionary<object, object>();
            private readonly IUcpResultCode<UcpResultCode> _resultCodeConverter;
            private readonly ITracer _tracer;

            internal UcpAccountCheckerAdapter(
                IAccountExistenceChecker checker,
                IUcpResultCode<UcpResultCode> resultCodeConverter,
                ITracer tracer)
            {
                Guard.ArgumentIsNotNull(checker);
                Guard.ArgumentIsNotNull(resultCodeConverter);
                Guard.ArgumentIsNotNull(tracer);

                _checker = checker;
                _resultCodeConverter = resultCodeConverter;
                _tracer = tracer;
            }

            public void CheckAccountAsync(IAccountExistenceCallback callback)
            {
                Guard.ArgumentIsNotNull(callback);

                _tracer.TraceDebug("Check account");

                // RemoveObject is passed as the release action, so the adapter removes itself from
                // _objectsHolder once it has reported an outcome.
                var logionCheckCallback = new AccountCheckCompletionCallbackAdapter(callback, _resultCodeConverter, RemoveObject, _tracer);
                // Stored before the native call so the adapter is already held if the native side
                // completes at once.
                StoreObject(logionCheckCallback);

                var result = _checker.CheckAccountAsync(logionCheckCallback, out var operationController);
                if (result != Platform.NativeInterop.Eka.ResultCode.sOk)
                {
                    _tracer.TraceError($"{nameof(CheckAccountAsync)} failed with: {result}");
                    // A non-sOk start result goes through the same adapter path as an asynchronous
                    // error. The code is converted and forwarded to callback.OnError, and the
                    // adapter is released, so the caller is notified and the adapter does not stay
                    // in the holder.
                    logionCheckCallback.OnError((int)result);
                }
            }

            public void CheckAccountWithCaptchaAsync(string recognizedCaptcha, IAccountExistenceCallback callback)
            {
                Guard.ArgumentIsNotNull(recognizedCaptcha);
                Guard.ArgumentIsNotNull(callback);

                _tracer.TraceDebug($"Check account with captcha '{recognizedCaptcha}'");

                var logionCheckCallback = new AccountCheckCompletionCallbackAdapter(callback, _resultCodeConverter, RemoveObject, _tracer);
                StoreObject(logionCheckCallback);

                // This native call gives no result code here, so only an exception signals a
                // failed start. The handler removes the stored adapter and rethrows to the caller
                // instead of routing the failure to the callback.
                try
                {
                    _checker.CheckAccountWithCaptchaAsync(recognizedCaptcha, logionCheckCallback);
                }
                catch
                {
                    RemoveObject(logionCheckCallback);
                    throw;
                }
            }

            public void RenewCaptchaAsync(ICaptchaRenewalCallback callback)
            {
                Guard.ArgumentIsNotNull(callback);

                _tracer.TraceDebug("Renew captcha");

                var renewalCallback = new CaptchaRenewalCallbackAdapter(callback, _resultCodeConverter, RemoveObject, _tracer);
                StoreObject(renewalCallback);
                // Uses the same store-then-call pattern as the captcha check: a throwing call
                // removes the adapter and rethrows.
                try
                {
                    _checker.RenewCaptchaAsync(renewalCallback);
                }
                catch
                {
                    RemoveObject(renewalCallback);
                    throw;
                }
            }

            private void StoreObject(object obj)
            {
                // TryAdd ignores an object that is already stored.
                _objectsHolder.TryAdd(obj, null);
            }

            private void RemoveObject(object obj)
            {
                // TryRemove on an absent object does nothing, so a second release has no effect.
                _objectsHolder.TryRemove(obj, out _);
            }
        }

        /// <summary>
        /// Receives native account-check results and returns true from each handler. It releases
        /// itself only after forwarding, so it stays held while the UI callback runs.
        /// </summary>
        private sealed class AccountCheckCompletionCallbackAdapter : CallbackAdapter, IAccountCheckCompletionCallback
        {
            private readonly IAccountExistenceCallback _callback;

            internal AccountCheckCompletionCallbackAdapter(
                IAccountExistenceCallback callback,
                IUcpResultCode<UcpResultCode> resultCodeConverter,
                Action<CallbackAdapter> releaseAction,
                ITracer tracer)
                : base(resultCodeConverter, releaseAction, tracer)
            {
                Guard.ArgumentIsNotNull(callback);

                _callback = callback;
            }

            public bool OnSuccess(AccountCheckResult result)
            {
                Guard.ArgumentIsNotNull(result);

                Tracer.TraceInformation($"Success check account. Status: '{result.AccountExistenceStatus}'");

                // EnumOperations.Cast converts the native status to the UI AccountExistenceStatus
                // enum.
                _callback.OnSuccess(EnumOperations.Cast<AccountExistenceStatus>(result.AccountExistenceStatus));
                Release();
                return true;
            }

            public bool OnError(int error)
            {
                Tracer.TraceWarning($"Error check account. ErrorCode = '{error}'");

                _callback.OnError(ConvertError(error));
                Release();
                return true;
            }

            public bool OnCaptchaError(int error, CaptchaErrorParams param)
            {
                Tracer.TraceWarning($"Captcha error check account. ErrorCode = '{StructLogger.ToString(error)}', Param = '{StructLogger.ToString(param)}'");

                // The captcha parameters are only logged. The UI callback receives just the
                // converted code through its one-argument OnCaptchaError.
                _callback.OnCaptchaError(ConvertError(error));
                Release();
                return true;
            }
        }

        /// <summary>
        /// Bridges native captcha renewal results to the UI renewal callback, releasing itself
        /// after each outcome.
        /// </summary>
        private sealed class CaptchaRenewalCallbackAdapter : CallbackAdapter, ICaptchaRenewalCallback2
        {
            private readonly ICaptchaRenewalCallback _callback;

            internal CaptchaRenewalCallbackAdapter(
                ICaptchaRenewalCallback callback,
                IUcpResultCode<UcpResultCode> resultCodeConverter,
                Action<CallbackAdapter> releaseAction,
                ITracer tracer)
                : base(resultCodeConverter, releaseAction, tracer)
            {
                Guard.ArgumentIsNotNull(callback);

                _callback = callback;
            }

            public bool OnCaptchaRenewed(EkaCaptcha newCaptcha)
            {
                Guard.ArgumentIsNotNull(newCaptcha);

                Tracer.TraceInformation($"Captcha renewed. Captcha = '{StructLogger.ToString(newCaptcha)}'");

                // Only CaptchaProperty of the native captcha is carried into the UI Captcha
                // object.
                _callback.OnCaptchaRenewed(new NorveVia.UI.Core.Ucp.Captcha(newCaptcha.CaptchaProperty));
                Release();
                return true;
            }

            public bool OnError(int error)
            {
                Tracer.TraceWarning($"Captcha renewal error = '{error}'");

                // Unlike the account-check adapter, this forwards the raw int error without
                // converting it to UcpResultCode.
                _callback.OnCaptchaRenewalError(error);
                Release();
                return true;
            }
        }

        /// <summary>
        /// Common base for the native callback adapters. It holds the tracer, the code converter
        /// and the release action supplied by the owning checker adapter.
        /// </summary>
        private abstract class CallbackAdapter : NorveVia.Kis.BL.EkaLikeObject
        {
            private readonly Action<CallbackAdapter> _releaseAction;
            private readonly IUcpResultCode<UcpResultCode> _resultCodeConverter;

            public CallbackAdapter(
                IUcpResultCode<UcpResultCode> resultCodeConverter,
                Action<CallbackAdapter> releaseAction,
                ITracer tracer)
            {
                Guard.ArgumentIsNotNull(resultCodeConverter);
                Guard.ArgumentIsNotNull(releaseAction);
                Guard.ArgumentIsNotNull(tracer);

                _resultCodeConverter = resultCodeConverter;
                _releaseAction = releaseAction;
                Tracer = tracer;
            }

            protected ITracer Tracer { get; }

            protected UcpResultCode ConvertError(int error)
            {
                return _resultCodeConverter.Cast(error);
            }

            protected void Release()
            {
                // Invokes the owner's RemoveObject with this instance, after which the holder no
                // longer references the adapter.
                _releaseAction(this);
            }

            /// <summary>
            /// The body is empty, so releasing happens through Release, not Dispose.
            /// </summary>
            public void Dispose()
            {
            }
        }
    }
}
