/*
 * Wraps a keyboard authorization controller so that it is used under one lock and released
 * together with the extra disposables passed in. Callers first read the attempts count, the code
 * and an optional bar code through GetAuthorizationCodeInfo. They then either report the entered
 * code through SetKeyboardAuthorized or end the flow through CancelAutorization. Once any path
 * swaps the controller field to null, later calls return early. ReleaseResources swaps the
 * resource list to null, so disposal runs at most once, on a background task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kes.UI.BadUsb.ViewModel
{
    /// <summary>
    /// Обертка над <see cref="IAuthorizationController"/>
    /// </summary>
    internal sealed class AuthorizationControllerWrapper
    {
        /// <summary>
        /// Guards every read of _authorizationController and its swap to null, so only one caller
        /// at a time talks to the controller.
        /// </summary>
        private readonly object SyncRoot = new();

        /// <summary>
        /// Extra disposables released with the controller; set to null by the first
        /// ReleaseResources call, which is how later releases are skipped.
        /// </summary>
        private List<IDisposable> _resources;
        /// <summary>
        /// Becomes null on the first final outcome; each public method checks for null and then
        /// does nothing further with the controller.
        /// </summary>
        private IAuthorizationController _authorizationController;
        private readonly ComponentTracer _tracer;

        /// <summary>
        /// Инициализирует новый экземпляр <see cref="AuthorizationControllerWrapper"/>
        /// </summary>
        /// <param name="authorizationController">Объект для взаимодействия с логическими модулями</param>
        /// <param name="tracer">Объект для логирования</param>
        public AuthorizationControllerWrapper(
            IAuthorizationController authorizationController,
            ComponentTracer tracer,
            params IDisposable[] resources)
        {
            Guard.ArgumentIsNotNull(authorizationController, null, nameof(authorizationController));
            Guard.ArgumentIsNotNull(tracer, null, nameof(tracer));
            Guard.ArgumentIsNotNull(resources, null, nameof(resources));

            _authorizationController = authorizationController;
            _tracer = tracer;
            // Copied into a list so that ReleaseResources can append the controller and dispose
            // everything in one pass.
            _resources = resources.ToList();
        }

        /// <summary>
        /// Пытается получить код авторизации
        /// </summary>
        /// <param name="authorizationCode">Код авторизации</param>
        /// <param name="isAuthBarCodeAvailable">Возможность сгенерировать штриход авторизации</param>
        /// <param name="authBarCode">Штрих код для авторизации</param>
        /// <param name="attemptsCount">Оставшееся кол-во попыток авторизации</param>
        /// <returns>Возвращает признак, было ли успешным получение кода авторизации</returns>
        internal bool GetAuthorizationCodeInfo(
            bool isAuthBarCodeAvailable,
            out List<byte> authBarCode,
            out string authorizationCode,
            out uint attemptsCount)
        {
            // Values the caller gets on any early return: an empty code, a one-element bar code
            // holding 0, and zero attempts.
            authorizationCode = string.Empty;
            authBarCode = [0];
            attemptsCount = 0;

            lock (SyncRoot)
            {
                if (_authorizationController == null)
                {
                    return false;
                }

                // Failing to read the attempts count or the code is treated as final: the keyboard
                // is marked not authorized, and the controller is detached and released before
                // returning false.
                if (!GetAuthorizationAttemptsCount(out attemptsCount))
                {
                    _authorizationController.SetKeyboardNotAuthorized();

                    ReleaseResources(Interlocked.Exchange(ref _authorizationController, null));

                    return false;
                }

                if (!GetAuthorizationCode(out authorizationCode))
                {
                    _authorizationController.SetKeyboardNotAuthorized();

                    ReleaseResources(Interlocked.Exchange(ref _authorizationController, null));

                    return false;
                }

                // A bar code failure does not fail the method; its result is ignored and
                // authBarCode then holds an empty list instead of the default [0].
                if (isAuthBarCodeAvailable)
                {
                    GetAuthorizationBarCode(out authBarCode);
                }
            }

            return true;
        }

        /// <summary>
        /// Устанавливает успешность процесса авторизации
        /// </summary>
        /// <param name="authorizationCode">Код авторизации</param>
        public bool SetKeyboardAuthorized(string authorizationCode)
        {
            Guard.ArgumentIsNotNull(authorizationCode, null, nameof(authorizationCode));

            ResultCode resultCode;
            lock (SyncRoot)
            {
                if (_authorizationController == null)
                {
                    // An already released controller is reported as success.
                    return true;
                }

                resultCode = _authorizationController.SetKeyboardAuthorized(authorizationCode);

                // Only a wrong code (eInvalidArgument) keeps the controller for another try; any
                // other result, including AuthorizationIsIllegal, ends the session and releases
                // it.
                if (resultCode != ResultCode.eInvalidArgument)
                {
                    ReleaseResources(Interlocked.Exchange(ref _authorizationController, null));
                }
            }

            // Tracing is done outside the lock; only eInvalidArgument makes the method return
            // false, and every other result code returns true.
            switch (resultCode)
            {
                case ResultCode.sOk:
                    _tracer.TraceInformation("Keyboard authorization code accepted");
                    break;
                case ResultCode.eInvalidArgument:
                    _tracer.TraceInformation("Keyboard authorization code is wrong");
                    return false;
                case ResultCode.AuthorizationIsIllegal:
                    _tracer.TraceInformation("Keyboard authorization code is wrong. No more authorization attempts remaining.");
                    break;
                default:
                    _tracer.TraceWarning($"Authorization Controller returns '{resultCode}' on attempt authorize of keyboard.");
                    break;
            }

            return true;
        }

        /// <summary>
        /// Явная отмена авторизации
        /// </summary>
        internal void CancelAutorization(CancellationReason reason)
        {
            IAuthorizationController controller;

            lock (SyncRoot)
            {
                // The controller is detached under the lock but used after it, so a concurrent
                // call sees null and returns without acting twice.
                controller = Interlocked.Exchange(ref _authorizationController, null);
            }

            if (controller == null)
            {
                return;
            }

            _tracer.TraceInformation($"Cancel authorization for reason = {reason}");

            switch (reason)
            {
                case CancellationReason.WindowClosed:
                    CancelAuthorization(controller);
                    break;
                case CancellationReason.AuthorizationFinishedWithError:
                    SetKeyboardNotAuthorized(controller);
                    break;
                case CancellationReason.WrongCode:
                    var getAttemptsResult = controller.GetAuthorizationAttemptsCount(out var attemptsCount);
                    _tracer.TraceInformation($"{attemptsCount} attempts left");

                    // If the attempts count cannot be read, or exactly one attempt remains, the
                    // keyboard is marked not authorized; otherwise authorization is only
                    // cancelled. For example, 3 attempts left leads to SetAuthorizationCancelled,
                    // 1 left leads to SetKeyboardNotAuthorized.
                    if (getAttemptsResult != ResultCode.sOk || attemptsCount == 1)
                    {
                        SetKeyboardNotAuthorized(controller);
                    }
                    else
                    {
                        CancelAuthorization(controller);
                    }

                    break;
                default:
                    _tracer.TraceError($"Unknown cancellation reason = {reason}");
                    return;
            }

            ReleaseResources(controller);
        }

        private void CancelAuthorization(IAuthorizationController controller)
        {
            _tracer.TraceInformation("Setting authorization cancelled");
            controller.SetAuthorizationCancelled();
        }

        private void SetKeyboardNotAuthorized(IAuthorizationController controller)
        {
            _tracer.TraceInformation("Setting Keyboard not authorized.");
            controller.SetKeyboardNotAuthorized();
        }

        private void ReleaseResources(IAuthorizationController controller)
        {
            // The swap lets only the first caller dispose; a later call returns at once and does
            // not add its controller to any list.
            var resources = Interlocked.Exchange(ref _resources, null);
            if (resources == null)
            {
                return;
            }

            _tracer.TraceInformation("Releasing AuthorizationController and all associated resources");

            resources.Add(controller);

            // Disposal runs on a background task that is not awaited, so it may finish after this
            // method returns; items are disposed in list order with the controller last.
            Task.Factory.StartNew(() => resources.ForEach(r => r.Dispose()));
        }

        #region Работа с IAuthorizationController

        private bool GetAuthorizationAttemptsCount(out uint attemptsCount)
        {
            // Reads the field directly, so the caller must hold SyncRoot and must already have
            // checked the field for null.
            var resultCode = _authorizationController.GetAuthorizationAttemptsCount(out attemptsCount);
            if (resultCode == ResultCode.sOk)
            {
                _tracer.TraceMethodInfo($"attempts count: [{attemptsCount}]");
                return true;
            }
            else
            {
                _tracer.TraceMethodWarning($"Failed with result: [{resultCode}]");
                // Resets the out value on failure so the caller never sees a value the controller
                // wrote alongside an error code.
                attemptsCount = 0;
                return false;
            }
        }

        private bool GetAuthorizationCode(out string authorizationCode)
        {
            var resultCode = _authorizationController.GetAuthorizationCode(out authorizationCode);
            if (resultCode == ResultCode.sOk)
            {
                // Only the length is traced, never the code itself; a null code is logged as
                // length 0.
                _tracer.TraceMethodInfo($"authorization code received, length: [{authorizationCode?.Length ?? 0}]");
                return true;
            }
            else
            {
                _tracer.TraceMethodWarning($"Failed with result: [{resultCode}]");
                authorizationCode = string.Empty;
                return false;
            }
        }

        private bool GetAuthorizationBarCode(out List<byte> barCode)
        {
            var resultCode = _authorizationController.GetAuthorizationBarCode(out var authorizationBarcode);
            if (resultCode == ResultCode.sOk)
            {
                // Copies the returned bytes into a new list for the caller.
                barCode = authorizationBarcode.ToList();
                return true;
            }
            else
            {
                _tracer.TraceMethodWarning($"Failed with result: [{resultCode}]");
                barCode = new List<byte>();
                return false;
            }
        }

        #endregion
    }
}
