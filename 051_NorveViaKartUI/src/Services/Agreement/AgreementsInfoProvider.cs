using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Kart.UI.Tracing;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Services.Agreement
{
    /// <summary>
    /// The main agreements are the ones the native agreements manager lists (GetAgreements, as
    /// opposed to its auxiliary agreements); they are accepted when each of them has an accepted
    /// fact. Agreement features are asked of the native permissions checker.
    /// </summary>
    public sealed class AgreementsInfoProvider : BaseLogic, IAgreementsInfoProvider
    {
        private readonly object _lock = new();
        private readonly IAgreementsManagerProxy _agreementsManagerProxy;
        private readonly IPermissionsChecker _permissionsChecker;
        private EventHandler<AgreementAcceptanceEventArgs> _agreementAcceptanceChanged;

        public AgreementsInfoProvider(IAgreementsManagerProxy agreementsManagerProxy, IPermissionsChecker permissionsChecker)
            : base(ComponentTracer.Get(TraceComponents.AgreementsManager))
        {
            _agreementsManagerProxy = agreementsManagerProxy.EnsureArgumentIsNotNull();
            _permissionsChecker = permissionsChecker.EnsureArgumentIsNotNull();
        }

        /// <summary>
        /// The proxy's acceptance event is attached while at least one handler is registered.
        /// </summary>
        public event EventHandler<AgreementAcceptanceEventArgs> OnAgreementAcceptanceChanged
        {
            add
            {
                lock (_lock)
                {
                    if (_agreementAcceptanceChanged is null)
                    {
                        _agreementsManagerProxy.OnAcceptanceFactChanged += OnAcceptanceFactChanged;
                    }

                    _agreementAcceptanceChanged += value;
                }
            }

            remove
            {
                lock (_lock)
                {
                    _agreementAcceptanceChanged -= value;
                    if (_agreementAcceptanceChanged is null)
                    {
                        _agreementsManagerProxy.OnAcceptanceFactChanged -= OnAcceptanceFactChanged;
                    }
                }
            }
        }

        public bool AreMainAgreementsAccepted => _agreementsManagerProxy.GetAllAgreements().All(agreement => agreement.Acceptance == true);

        /// <summary>
        /// The accepted main agreements, one line each: id and version.
        /// </summary>
        public AgreementsInfo GetAcceptedAgreements() =>
            new AgreementsInfo(string.Join(Environment.NewLine, _agreementsManagerProxy.GetAllAgreements()
                .Where(agreement => agreement.Acceptance == true)
                .Select(agreement => $"{agreement.Id} {agreement.Version}")));

        /// <summary>
        /// Each main agreement whose id the proxy maps to an agreement type, with its text (read
        /// from the agreement's file; empty when there is none) and whether it is accepted.
        /// </summary>
        public Task<AgreementInfo[]> GetActualMainAgreementsStatusAsync() => Task.Run(() =>
        {
            var typesById = _agreementsManagerProxy.GetAgreementsIdsMap().ToDictionary(pair => pair.Value, pair => pair.Key);
            return _agreementsManagerProxy.GetAllAgreements()
                .Where(agreement => typesById.ContainsKey(agreement.Id))
                .Select(agreement => new AgreementInfo(typesById[agreement.Id], ReadAgreementText(agreement.Id), agreement.Acceptance == true))
                .ToArray();
        });

        public bool IsAgreementFeatureAllowed(AgreementFeature feature) =>
            _permissionsChecker.IsFeatureAllowed((uint)feature) == ResultCode.sOk;

        private string ReadAgreementText(string agreementId)
        {
            var path = _agreementsManagerProxy.GetAgreementPath(agreementId);
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                Tracer.TraceWarning($"No text for agreement {agreementId}");
                return string.Empty;
            }

            return File.ReadAllText(path);
        }

        private void OnAcceptanceFactChanged(AcceptanceFactProxy fact)
        {
            var handler = _agreementAcceptanceChanged;
            if (handler is null)
            {
                return;
            }

            if (!_agreementsManagerProxy.GetAgreementsIdsMap().Any(pair => pair.Value == fact.AgreementId))
            {
                Tracer.TraceInformation($"Acceptance of agreement {fact.AgreementId} changed; it has no agreement type");
                return;
            }

            var agreementType = _agreementsManagerProxy.GetAgreementsIdsMap().First(pair => pair.Value == fact.AgreementId).Key;
            handler(this, new AgreementAcceptanceEventArgs(agreementType, fact.Accepted));
        }
    }
}
