/*
 * Adapts the native agreements manager and agreements-path interfaces to the proxy types the UI
 * works with. The read methods return proxies; when a native call fails or no entry matches, they
 * return a not-accepted fact dated DateTime.MinValue instead of null. Registering a fact first
 * looks up the agreement's current version and sends that version with the fact. Change
 * notifications from the native subscription are forwarded lazily, and the native event is hooked
 * only while at least one handler is attached. The TFU members return fixed empty values, and the
 * feature-set members throw.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using NorveVia.Kart.UI.Tracing;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kart.UI.Services.Agreement
{
    public sealed class AgreementsManagerProxy : BaseLogic, IAgreementsManagerProxy
    {
        /// <summary>
        /// Guards the first-add and last-remove transitions so the native event is hooked or
        /// unhooked exactly once when handlers are added and removed on different threads.
        /// </summary>
        private readonly object _lock = new();
        private readonly IAgreementsPath _agreementsPaths;
        private readonly IAgreementsManager _agreementsManager;
        private readonly AcceptanceFactChangedEventSubscription _acceptanceFactChangedEventSubscription;
        private readonly ProductEnvironment _productEnvironment;

        public AgreementsManagerProxy(
            IAgreementsPath agreementsPaths,
            IAgreementsManager agreementsManager,
            AcceptanceFactChangedEventSubscription acceptanceFactChangedEventSubscription,
            ProductEnvironment productEnvironment)
            : base(ComponentTracer.Get(TraceComponents.AgreementsManager))
        {
            _agreementsPaths = agreementsPaths.EnsureArgumentIsNotNull();
            _agreementsManager = agreementsManager.EnsureArgumentIsNotNull();
            _acceptanceFactChangedEventSubscription =
                acceptanceFactChangedEventSubscription.EnsureArgumentIsNotNull();
            _productEnvironment = productEnvironment.EnsureArgumentIsNotNull();
        }

        /// <summary>
        /// Always false, which agrees with the empty TFU lists returned below.
        /// </summary>
        public bool HasChangedTfuAgreements => false;

        public event Action<AcceptanceFactProxy> OnAcceptanceFactChanged
        {
            add
            {
                lock (_lock)
                {
                    // Only the first handler hooks the native event; later handlers join the
                    // private delegate, so the native source sees a single handler however many
                    // are attached.
                    if (AcceptanceFactChangedInternal is null)
                    {
                        AcceptanceFactChangedInternal = value;
                        _acceptanceFactChangedEventSubscription.OnAcceptanceFactChangedEvent +=
                            OnAcceptanceFactChangedEvent;
                    }
                    else
                    {
                        AcceptanceFactChangedInternal += value;
                    }
                }
            }

            remove
            {
                lock (_lock)
                {
                    AcceptanceFactChangedInternal -= value;
                    // Removing the last handler leaves the delegate null, and only then is the
                    // native event unhooked.
                    if (AcceptanceFactChangedInternal is null)
                    {
                        _acceptanceFactChangedEventSubscription.OnAcceptanceFactChangedEvent -=
                            OnAcceptanceFactChangedEvent;
                    }
                }
            }
        }

        /// <inheritdoc />
        public void RegisterAcceptanceFact(AcceptanceFactProxy fact)
        {
            // The work runs in the background and its bool result is discarded, so callers get no
            // success or failure signal; use RegisterAcceptanceFactSync when the outcome matters.
            _ = Task.Factory.StartNew(() => RegisterAcceptanceFactSync(fact));
        }

        /// <inheritdoc />
        public bool RegisterAcceptanceFactSync(AcceptanceFactProxy fact)
        {
            var agreements = _agreementsManager.GetAgreements();
            // SingleOrDefault throws InvalidOperationException if two agreements share the same
            // Id.
            var agreement = agreements.SingleOrDefault(
                agreement => agreement.Id == fact.AgreementId);

            if (agreement is not null)
            {
                // The version comes from the manager's current agreement list and not from the
                // proxy, so the fact is recorded against whatever version the manager reports at
                // this moment.
                var acceptanceFact = new AcceptanceFact
                {
                    AgreementId = fact.AgreementId,
                    Accepted = fact.Accepted,
                    FactModiticationDate = fact.FactModiticationDate,
                    Version = agreement.Version,
                };

                // Only sOk counts as success; any other code is logged and returns false.
                var resultCode = _agreementsManager.RegisterAcceptanceFact(acceptanceFact);
                if (resultCode == ResultCode.sOk)
                {
                    Tracer.TraceInformation($"Agreement {fact.AgreementId}/{agreement.Version} has successfully accepted");
                    return true;
                }

                Tracer.TraceWarning($"Agreement {fact.AgreementId}/{agreement.Version} has failed to accept");
                return false;
            }

            // The whole agreement list is written into the warning so the missing id can be
            // checked against what the manager actually holds.
            Tracer.TraceWarning($"Target agreement {fact.AgreementId} is not found in {agreements.Dump()}");
            return false;
        }

        /// <summary>
        /// Kart's agreements manager registers one fact at a time: each fact is registered in turn,
        /// and the result is true only when all of them were.
        /// </summary>
        public bool RegisterAcceptanceFactsSync(IEnumerable<AcceptanceFactProxy> facts)
        {
            // It starts as true and uses the non-short-circuiting &=, so every fact is still
            // attempted after a failure. An empty sequence yields true.
            var allRegistered = true;
            foreach (var fact in facts)
            {
                allRegistered &= RegisterAcceptanceFactSync(fact);
            }

            return allRegistered;
        }

        /// <inheritdoc />
        public AcceptanceFactProxy GetAcceptanceFact(string agreement)
        {
            // Searches the full fact history instead of the single main fact and takes the most
            // recent accepted entry. For example, an agreement accepted on two dates and declined
            // afterwards yields the later acceptance, because the decline is filtered out.
            var factInfos = _agreementsManager.GetAllAcceptanceFactInfos();
            var factInfo = factInfos
                .Where(fact => fact.AgreementId == agreement && fact.State == AcceptanceState.Accepted)
                .MaxBy(fact => fact.FactModiticationDate);
            if (factInfo is not null)
            {
                // Accepted is fixed to true because the filter kept only entries in the Accepted
                // state.
                return new AcceptanceFactProxy
                {
                    AgreementId = factInfo.AgreementId,
                    Accepted = true,
                    FactModiticationDate = factInfo.FactModiticationDate
                };
            }

            // With no accepted entry, a not-accepted fact is returned that echoes the requested id
            // and has DateTime.MinValue as its date.
            return new AcceptanceFactProxy
            {
                Accepted = false,
                AgreementId = agreement,
                FactModiticationDate = DateTime.MinValue,
            };
        }

        /// <inheritdoc />
        public AcceptanceFactProxy GetMainAcceptanceFact(string agreement)
        {
            // Unlike GetAcceptanceFact, this asks the manager for its single current fact, which
            // can be a non-accepted one; its Accepted flag is passed through unchanged.
            var resultCode = _agreementsManager.GetAcceptanceFact(agreement, out var acceptanceFact);
            if (resultCode != ResultCode.sOk)
            {
                Tracer.TraceWarning($"Failed to get main acceptance fact for {agreement} with code: {resultCode}");
                return new AcceptanceFactProxy
                {
                    AgreementId = agreement,
                    Accepted = false,
                    FactModiticationDate = DateTime.MinValue,
                };
            }

            return new AcceptanceFactProxy
            {
                AgreementId = acceptanceFact.AgreementId,
                Accepted = acceptanceFact.Accepted,
                FactModiticationDate = acceptanceFact.FactModiticationDate
            };
        }

        /// <inheritdoc />
        public AgreementProxy[] GetAllAgreements()
        {
            var agreements = _agreementsManager.GetAgreements();
            return agreements.Select(
                agreement =>
                    {
                        // Each agreement's Acceptance comes from this lookup, and Guard.Assert
                        // checks that the lookup returned sOk.
                        Guard.Assert(
                            _agreementsManager.GetAcceptanceFact(agreement.Id, out var acceptanceFact) == ResultCode.sOk);

                        return new AgreementProxy
                               {
                                   Id = agreement.Id,
                                   Tag = agreement.Tag,
                                   Version = agreement.Version,
                                   Acceptance = acceptanceFact.Accepted
                               };
                    })
                .ToArray();
        }

        /// <inheritdoc />
        public string GetAcceptedAgreementPath(string type)
        {
            // On failure this returns null, while GetAgreementPath returns an empty string, so
            // callers of the two methods must handle different failure values.
            var resultCode = _agreementsPaths.GetAgreementPath2(
                new AgreementFilter
                {
                    AgreementId = type,
                    Type = AgreementFilterType.AcceptedOrAcceptedByEmptyFactDate,
                },
                out var path);
            if (resultCode != ResultCode.sOk)
            {
                Tracer.TraceWarning($"Cann`t get latest accepted agreement {type} path: {resultCode}");
                return null;
            }

            Trace.TraceInformation("Accepted agreement path: " + path);
            return path;
        }

        /// <inheritdoc />
        public List<string> GetTfuAgreementsForRead()
        {
            // A new empty list is returned on each call; no TFU agreements are tracked here.
            return new();
        }

        /// <inheritdoc />
        public List<string> GetChangedAfterTfuAgreements()
        {
            return new();
        }

        /// <inheritdoc />
        public string GetAgreementPath(string type)
        {
            var resultCode = _agreementsPaths.GetAgreementPath(type, out var path);
            if (resultCode != ResultCode.sOk)
            {
                Tracer.TraceWarning($"Cann`t get agreement {type} path: {resultCode}");
                return string.Empty;
            }

            return path;
        }

        /// <summary>
        /// Kart has no feature sets: its agreements paths have no feature-set form.
        /// </summary>
        public string GetAgreementPathForFeatureSet(FeatureSet targetFeatureSet, string type) =>
            throw new NotSupportedException();

        /// <summary>
        /// Kart has no feature sets to compare agreements across.
        /// </summary>
        public bool AreAgreementsEqual(string type, FeatureSet featureSet1, FeatureSet featureSet2) =>
            throw new NotSupportedException();

        /// <inheritdoc />
        public bool IsGdprRegion()
        {
            // The value comes from the product environment and is not computed here.
            return _productEnvironment.IsGdprRegion;
        }

        /// <inheritdoc />
        public Dictionary<AgreementType, string> GetAgreementsIdsMap()
        {
            // The same static instance is returned on every call, so all callers share one
            // dictionary.
            return _agreementTypesMap;
        }

        /// <summary>
        /// Private backing delegate. It is null exactly when no external handler is attached, and
        /// the add and remove accessors rely on that to decide when to hook the native event.
        /// </summary>
        private event Action<AcceptanceFactProxy> AcceptanceFactChangedInternal;

        private void OnAcceptanceFactChangedEvent(AcceptanceFact changedFact)
        {
            // The delegate is copied to a local, so a concurrent remove between the null check and
            // Invoke cannot leave it null at the call.
            var acceptanceFactChanged = AcceptanceFactChangedInternal;
            if (acceptanceFactChanged is not null)
            {
                Tracer.TraceInformation($"Handle OnAcceptanceFactChangedEvent event with [Id: {changedFact.AgreementId}, accepted: {changedFact.Accepted}, Version: {changedFact.Version}, ModificationDate: {changedFact.FactModiticationDate}]");
                // The version is logged but not copied into the proxy.
                acceptanceFactChanged.Invoke(new AcceptanceFactProxy
                {
                    AgreementId = changedFact.AgreementId,
                    Accepted = changedFact.Accepted,
                    FactModiticationDate = changedFact.FactModiticationDate,
                });
            }
        }

        /// <summary>
        /// Maps the five UI agreement types to the agreement id strings used in AgreementsTypes.
        /// </summary>
        private static readonly Dictionary<AgreementType, string> _agreementTypesMap = new()
        { 
            { AgreementType.Eula, AgreementsTypes.Eula },
            { AgreementType.PrivacyPolicy, AgreementsTypes.PrivacyPolicy },
            { AgreementType.Supplemental, AgreementsTypes.Supplemental },
            { AgreementType.Marketing, AgreementsTypes.Marketing },
            { AgreementType.RDP, AgreementsTypes.RDP },
        };
    }
}
