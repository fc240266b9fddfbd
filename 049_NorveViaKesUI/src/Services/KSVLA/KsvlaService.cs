/*
 * Keeps a snapshot of the Viis and SVM connection states, the Viis address and the Citrix
 * compatibility flag, and also fetches and validates certificate chains and reads account
 * credentials. The snapshot is built once in the constructor. After that, the two
 * connection-change events update it, and each update sends a deep copy to OnStatusUpdated
 * listeners. Certificate work runs on Task.Run and reports back through ContinueOnUi callbacks.
 * Credential calls stay synchronous and create a new client session from the given settings on
 * each call. _lockObj guards every access to the snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Eka.Ksvla.Viis;
using NorveVia.Platform.NativeInterop.Eka.Product.Ksvla;
using NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kes.UI.Services.KSVLA
{
    /// <summary>
    /// Implementation of IKsvlaService used to configure ksvla via C++/CLI wrappers
    /// </summary>
    public sealed class KsvlaService : IKsvlaService
    {
        /// <summary>
        /// Default port of the Viis service
        /// </summary>
        public const int DefaultViisPort = 7271;

        /// <summary>
        /// One tracer is shared by all instances, and every log line in this class goes through it.
        /// </summary>
        private static readonly ComponentTracer _tracer = ComponentTracer.Get("KSVLA");

        /// <summary>
        /// The shared snapshot that the event handlers mutate in place. It is read and written only
        /// inside _lockObj. Callers get either a fresh object from GetServiceStatuses or a DeepCopy
        /// from the handlers, so this instance never leaves the class.
        /// </summary>
        private readonly KsvlaServicesStatus _status;

        private readonly IViisConnectionStatusProvider _viisConnectionStatusProvider;
        private readonly ISvmConnectionStatusProvider _svmConnectionStatusProvider;

        private readonly ICertificateFacade _certificate;
        private readonly IClientSessionFactory _clientSessionFactory;
        private readonly ICitrixCompatibilityModeProvider _citrixCompatibilityModeProvider;

        private readonly ViisConnectionStatusEventsSubscription _viisConnectionStatusEvents;
        private readonly SvmConnectionStatusEventsSubscription _svmConnectionStatusEvents;

        private readonly IPasswordCrypt _passwordCrypt;

        /// <inheritdoc />
        public bool IsPersistentVm { get; }

        /// <inheritdoc />
        public event KsvlaServicesStatusUpdatedHandler OnStatusUpdated = (_) => { };

        /// <summary>
        /// KsvlaService constructor
        /// </summary>
        public KsvlaService(IViisConnectionStatusProvider viisConnectionStatusProvider,
            ISvmConnectionStatusProvider svmConnectionStatusProvider,
            ViisConnectionStatusEventsSubscription viisConnectionStatusEvents,
            SvmConnectionStatusEventsSubscription svmConnectionStatusEvents,
            ICertificateFacade certificate,
            IClientSessionFactory clientSessionFactory,
            IPasswordCrypt passwordCrypt,
            ICitrixCompatibilityModeProvider citrixCompatibilityModeProvider,
            IVirtualMachineInfoProvider virtualMachineInfoProvider)
        {
            _viisConnectionStatusProvider = Guard.EnsureArgumentIsNotNull(viisConnectionStatusProvider);
            _svmConnectionStatusProvider = Guard.EnsureArgumentIsNotNull(svmConnectionStatusProvider);
            _viisConnectionStatusEvents = Guard.EnsureArgumentIsNotNull(viisConnectionStatusEvents);
            _svmConnectionStatusEvents = Guard.EnsureArgumentIsNotNull(svmConnectionStatusEvents);
            _certificate = Guard.EnsureArgumentIsNotNull(certificate);
            _clientSessionFactory = Guard.EnsureArgumentIsNotNull(clientSessionFactory);
            _passwordCrypt = Guard.EnsureArgumentIsNotNull(passwordCrypt);
            _citrixCompatibilityModeProvider = Guard.EnsureArgumentIsNotNull(citrixCompatibilityModeProvider);
            // _lockObj is declared at the bottom of the class, but field initializers run before
            // the constructor body, so it is already set here.
            lock (_lockObj)
            {
                _status = GetServiceStatuses();
            }

            // Checked before use because, unlike the other dependencies, this provider is not
            // stored in a field.
            Guard.ArgumentIsNotNull(virtualMachineInfoProvider);
            // A failed lookup of the machine type counts as non-persistent. Only a successful call
            // that reports Persistent makes this true.
            IsPersistentVm =
                virtualMachineInfoProvider.GetVirtualMachineType(out var vmType) == ResultCode.sOk &&
                vmType == VirtualMachineTypes.Persistent;

            // Subscribing comes last so that a change event arriving at once finds _status already
            // set and does not dereference null.
            SubscribeOnServicesStatusChangedEvents(viisConnectionStatusEvents, svmConnectionStatusEvents);
        }

        /// <inheritdoc />
        public KsvlaServicesStatus GetServiceStatuses()
        {
            // Each call queries both providers directly instead of reading _status, so the result
            // reflects the state at that moment and not the cached snapshot.
            var viisConnectionInfo = _viisConnectionStatusProvider.GetViisConnectionStatus();
            // The SVM result code is only logged; svmStatus and svmConnectionInfo are stored as
            // they come back.
            var resultCode = _svmConnectionStatusProvider.GetSvmConnectionStatus(out var svmStatus, out var svmConnectionInfo);
            _tracer.TraceInformation($"Got svm status with result : {resultCode}");
            var isCitrixCompatibilityEnabled = _citrixCompatibilityModeProvider.IsCitrixCompatibilityModeEnabled();
            var res = new KsvlaServicesStatus
            {
                ViisStatus = viisConnectionInfo.Status,
                SvmStatus = svmStatus,
                SvmConnectionInfo = svmConnectionInfo,
                ViisAddress = viisConnectionInfo.ServiceAddress,
                IsCitrixCompatibilityEnabled = isCitrixCompatibilityEnabled
            };
            _tracer.TraceDebug($"GetServiceStatuses, status={res.Dump()}");
            return res;
        }

        /// <inheritdoc />
        public void CheckViisAsync(string address, ushort port, Action<bool> callback)
        {
            Guard.ArgumentIsNotNull(address);
            Guard.ArgumentIsNotNull(callback);

            // The callback gets true when the chain fetch returned sOk and yielded a certificate,
            // and false when GetCertificateAsync returned null after an error code.
            GetCertificateAsync(address, port).ContinueOnUi(cert => callback(cert != null));
        }

        /// <inheritdoc />
        public void CheckIsCertificateChainValidAsync(string address, IList<Certificate> certificateChain,
            Action<bool, IList<CertificateValidationResults>> successCallback, Action<ResultCode> errorCallback)
        {
            Guard.ArgumentIsNotNull(address);
            Guard.ArgumentIsNotNull(certificateChain);
            Guard.ArgumentIsNotNull(successCallback);
            Guard.ArgumentIsNotNull(errorCallback);

            Task.Run(() =>
            {
                // Validation blocks, so it runs on a thread-pool task, and the callbacks run in
                // the ContinueOnUi continuation.
                var result =
                    _certificate.Validate(ProductType.Kes, address, certificateChain,
                        out var results);
                // eFail means the chain was checked and found invalid, so the per-certificate
                // results are worth logging. Any other non-sOk code means the check itself failed.
                if (result == ResultCode.eFail)
                {
                    _tracer.TraceWarning(
                        $"ksvla certificate chain invalid, results: [{string.Join(", ", results)}]");
                }
                else if (result != ResultCode.sOk)
                {
                    _tracer.TraceError($"ksvla certificate chain validation returned error: {result}");
                }

                return (result, results);
            }).ContinueOnUi(arg =>
            {
                // sOk and eFail both lead to successCallback, with isValid set to true or false.
                // For example, eFail calls successCallback(false, results) so the UI can show why
                // the chain failed, while a code such as an access error goes to errorCallback.
                if (arg.result.In(ResultCode.sOk, ResultCode.eFail))
                {
                    successCallback(arg.result == ResultCode.sOk, arg.results);
                }
                else
                {
                    errorCallback(arg.result);
                }
            });
        }

        /// <inheritdoc />
        public void MarkCertificateAsTrusted(Certificate certificate, IList<CertificateValidationResults> results)
        {
            Guard.ArgumentIsNotNull(certificate);
            var resultCode = _certificate.MarkCertificateTrusted(ProductType.Kes,
                certificate.CertificateProperty, results);

            // A failure is only traced. The caller is not told whether the certificate was marked
            // trusted.
            if (resultCode != ResultCode.sOk)
            {
                _tracer.TraceWarning(
                    $"Failed to mark certificate as trusted with the following result: {resultCode}");
            }
        }

        /// <inheritdoc />
        public bool TryGetDomainCredentials(ClientSettings settings, out string login, out IList<byte> password)
        {
            Guard.ArgumentIsNotNull(settings);
            var session = _clientSessionFactory.CreateClientSessionFacade(settings);
            // A machine outside a domain never asks for credentials. The caller gets an empty
            // login, a null password and false.
            if (!session.IsInDomain())
            {
                login = string.Empty;
                password = null;
                return false;
            }

            var resultCode = session.GetAccountCredentials(out login, out password);
            _tracer.TraceInformation($"Got account credentials with result : {resultCode}");
            // Credentials count as usable only on sOk. With any other code the out values are
            // whatever the session wrote, and the method returns false.
            return resultCode == ResultCode.sOk;
        }

        /// <inheritdoc />
        public KsvlaError TryGetCredentialsUsingAdmin(ClientSettings settings, string adminLogin, SecureString adminPassword, out string login,
            out IList<byte> password)
        {
            Guard.ArgumentIsNotNull(settings);
            Guard.ArgumentIsNotNull(adminLogin);
            Guard.ArgumentIsNotNull(adminPassword);
            _tracer.TraceInformation("Trying to ge credentials using admin");

            var session = _clientSessionFactory.CreateClientSessionFacade(settings);
            // The admin SecureString is encrypted through _passwordCrypt before the session gets
            // it, so the plain password is never passed on.
            var resultCode = session.GetAccountCredentialsWithAdminCredentials(adminLogin,
                _passwordCrypt.EncryptString(adminPassword), out login, out password);

            _tracer.TraceInformation($"We got credentials. Result = {resultCode}");

            // The raw result code is translated into KsvlaError for the caller instead of being
            // returned as is.
            return resultCode.ToKsvlaError();
        }

        /// <inheritdoc />
        public void GetCertificateChainAsync(string address, ushort port, Action<IList<Certificate>> successCallback,
            Action<ResultCode> errorCallback)
        {
            Guard.ArgumentIsNotNull(address);
            Guard.ArgumentIsNotNull(successCallback);
            Guard.ArgumentIsNotNull(errorCallback);

            Task.Run(() =>
            {
                // The chain fetch may contact the remote address, so it runs off the UI thread.
                var result = _certificate.GetCertificateChain(address, port, out var chain);
                if (result != ResultCode.sOk)
                {
                    _tracer.TraceError($"ksvla GetCertificateChain returned error: {result}");
                }
                else
                {
                    // On success an empty or null chain makes the guard throw inside the task, and
                    // successCallback is never reached with an empty list.
                    Guard.ArgumentCollectionIsNotNullOrEmpty(chain);
                }

                return (result, chain);
            }).ContinueOnUi(arg =>
            {
                // Only sOk leads to successCallback. Every other code, including codes that
                // GetCertificateChain may treat as warnings, goes to errorCallback.
                if (arg.result == ResultCode.sOk)
                {
                    successCallback(arg.chain);
                }
                else
                {
                    errorCallback(arg.result);
                }
            });
        }

        /// <summary>
        /// Shares the chain fetch with GetCertificateChainAsync but keeps only one certificate. It
        /// returns null in place of the error code, which is why CheckViisAsync can test only for
        /// null.
        /// </summary>
        private Task<Certificate> GetCertificateAsync(string address, ushort port)
        {
            return Task.Run(() =>
            {
                var result = _certificate.GetCertificateChain(address, port, out var certificateChain);

                if (result == ResultCode.sOk)
                {
                    Guard.ArgumentCollectionIsNotNullOrEmpty(certificateChain);
                    // The last element of the chain is the one returned. For a chain [a, b, c] the
                    // result is c.
                    return certificateChain.Last();
                }

                _tracer.TraceError($"ksvla GetCertificateAsync failed with {result}");
                return null;
            });
        }

        /// <summary>
        /// Each handler is wrapped by WeakEventHandler.Wrap, and the second lambda removes the
        /// wrapper from the event, so the wrapper can detach itself later without this class
        /// keeping a reference.
        /// </summary>
        private void SubscribeOnServicesStatusChangedEvents(ViisConnectionStatusEventsSubscription viisEvents,
            SvmConnectionStatusEventsSubscription svmEvents)
        {
            viisEvents.OnViisConnectionStatusChangedEvent += WeakEventHandler.Wrap<ViisConnectionStatusEvents.OnViisConnectionStatusChangedHandler>(
                ViisConnectionStatusEvents_OnViisConnectionStatusChangedEvent,
                eh => viisEvents.OnViisConnectionStatusChangedEvent -= eh);

            svmEvents.OnSvmConnectionStatusChangedEvent += WeakEventHandler.Wrap<SvmConnectionStatusEvents.OnSvmConnectionStatusChangedHandler>(
                SvmConnectionStatusEvents_OnSvmConnectionStatusChangedEvent,
                eh => svmEvents.OnSvmConnectionStatusChangedEvent -= eh);
        }

        private void SvmConnectionStatusEvents_OnSvmConnectionStatusChangedEvent(SvmConnectionStatus state, SvmConnectionInfo connectionInfo)
        {
            KsvlaServicesStatus serviceStatus;
            // The fields change and the copy is taken in one locked step, so a listener never sees
            // an SVM state paired with connection info from another update.
            lock (_lockObj)
            {
                _status.SvmStatus = state;
                _status.SvmConnectionInfo = connectionInfo;
                serviceStatus = _status.DeepCopy();
            }

            _tracer.TraceInformation($"OnSvmConnectionStatusChanged, " +
                                     $"status={serviceStatus.SvmStatus}, " +
                                     $"connectionInfo={serviceStatus.SvmConnectionInfo.Dump()}");
            // OnStatusUpdated is raised outside the lock, so listeners that call back into this
            // service cannot deadlock on _lockObj. Its empty default handler means the call needs
            // no null check.
            OnStatusUpdated(serviceStatus);
        }

        private void ViisConnectionStatusEvents_OnViisConnectionStatusChangedEvent(string serviceAddress, ViisConnectionStatus status)
        {
            KsvlaServicesStatus serviceStatus;
            // This mirrors the SVM handler: the Viis status and address are updated together under
            // the lock, and a DeepCopy is taken before the lock is released.
            lock (_lockObj)
            {
                _status.ViisStatus = status;
                _status.ViisAddress = serviceAddress;
                serviceStatus = _status.DeepCopy();
            }

            _tracer.TraceInformation($"OnViisConnectionStatusChanged, " +
                                     $"state={serviceStatus.ViisStatus}, " +
                                     $"viisAddress={serviceStatus.ViisAddress}");
            // Listeners get the copy, so changes they make do not reach _status, and a later
            // update does not change an object already handed out.
            OnStatusUpdated(serviceStatus);
        }

        /// <summary>
        /// The single lock for _status, shared by the constructor and both event handlers.
        /// </summary>
        private readonly object _lockObj = new object();
    }
}
