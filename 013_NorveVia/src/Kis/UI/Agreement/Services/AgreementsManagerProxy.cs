/*
 * Adapts the native agreements services and the product-update facade to the UI's agreement proxy
 * types. Acceptance is read and written through the agreements service, and native result codes
 * are mapped to booleans or proxies. Path lookups go through the two path interfaces.
 * Update-related agreement lists come from the update facade. The constructor subscribes to the
 * aggregated acceptance events and re-raises each one as an AcceptanceFactProxy, so subscribers
 * never handle native types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using ResultCode = NorveVia.Platform.NativeInterop.Eka.ResultCode;
using Task = System.Threading.Tasks.Task;
using FeatureSet = NorveVia.UI.Core.Agreements.FeatureSet;
using NativeFeatureSet = NorveVia.Platform.NativeInterop.Eka.Bl.FeatureSet;
using AgreementIdAcceptance = NorveVia.Platform.NativeInterop.Eka.Bl.AgreementIdAcceptance;
using AgreementInfo = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AgreementInfo;

namespace NorveVia.Kis.UI.Agreement.Services
{
    public sealed class AgreementsManagerProxy : IAgreementsManagerProxy
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("AgreementsManager");

        private readonly IAgreementsService _agreementsService;
        private readonly IAgreementsPath _agreementsPaths;
        private readonly IAgreementsPathEx _agreementsPathsEx;
        private readonly AggregatedAgreementsEventsSubscription _agreementsEventsSubscription;
        private readonly ProductEnvironment _productEnvironment;
        private readonly IProductUpdateFacade _productUpdateFacade;

        /// <summary>
        /// Starts with an empty handler, so the forwarding lambda in the constructor can invoke it
        /// without a null check even when nobody has subscribed.
        /// </summary>
        public event Action<AcceptanceFactProxy> OnAcceptanceFactChanged = a => { };

        public AgreementsManagerProxy(
            IAgreementsService agreementsService, IAgreementsPath agreementsPaths, IAgreementsPathEx agreementsPathsEx,
            AggregatedAgreementsEventsSubscription agreementsEventsSubscription, ProductEnvironment productEnvironment,
            IProductUpdateFacade productUpdateFacade)
        {
            Guard.ArgumentIsNotNull(agreementsService);
            Guard.ArgumentIsNotNull(agreementsPaths);
            Guard.ArgumentIsNotNull(agreementsEventsSubscription);
            Guard.ArgumentIsNotNull(productEnvironment);
            Guard.ArgumentIsNotNull(productUpdateFacade);
            _agreementsService = agreementsService;
            _agreementsPaths = agreementsPaths;
            _agreementsPathsEx = agreementsPathsEx;
            _agreementsEventsSubscription = agreementsEventsSubscription;
            _productEnvironment = productEnvironment;
            _productUpdateFacade = productUpdateFacade;
            // Each native fact is copied field by field into a new proxy before it is re-raised.
            _agreementsEventsSubscription.OnAcceptanceFactChangedEvent += fact => OnAcceptanceFactChanged(new AcceptanceFactProxy
            {
                Accepted = fact.Accepted,
                AgreementId = fact.AgreementId,
                FactModiticationDate = fact.FactModiticationDate
            });
        }

        public bool HasChangedTfuAgreements
        {
            get
            {
                // The facade is queried on every get and nothing is cached, so repeated reads can
                // differ as the update state changes.
                var hasChanged = _productUpdateFacade.ShouldShowAgreementsChanged();

                Trace.TraceInformation($"HasChangedTfuAgreements: {hasChanged}");
                return hasChanged;
            }
        }

        public bool RegisterAcceptanceFactSync(AcceptanceFactProxy fact)
        {
            // Any code other than sOk, including sFalse, is treated as a failure and logged; the
            // caller gets only the boolean.
            var result = _agreementsService.SetAgreementAccepted(fact.AgreementId, fact.Accepted);

            if (result != ResultCode.sOk)
            {
                Trace.TraceError($"RegisterAcceptanceFact for {fact.AgreementId} failed with {result}");
            }

            return result == ResultCode.sOk;
        }

        public void RegisterAcceptanceFact(AcceptanceFactProxy fact)
        {
            // Runs the synchronous version on a new task and neither waits for it nor observes it.
            // The caller gets no success flag, and a failure appears only in the error trace.
            Task.Factory.StartNew(() => RegisterAcceptanceFactSync(fact));
        }

        public bool RegisterAcceptanceFactsSync(IEnumerable<AcceptanceFactProxy> facts)
        {
            // This is a deferred projection; ToList on the next line materialises it once, so the
            // service receives a concrete list. An empty input sends an empty list.
            var replicationInfosCollection = facts.Select(f => new AgreementIdAcceptance() { Type = f.AgreementId, IsAccepted = f.Accepted });
            ResultCode result = _agreementsService.SetAgreementsAcceptance(replicationInfosCollection.ToList());
            if (result != ResultCode.sOk)
            {
                Trace.TraceMethodError($"Error store facts - {result}");
                return false;
            }

            return true;
        }

        public AcceptanceFactProxy GetAcceptanceFact(string agreement)
        {
            // The answer is carried in the result code itself: sOk means accepted and sFalse means
            // not accepted.
            ResultCode result = _agreementsService.GetAgreementAcceptedFact(agreement);
            if (result == ResultCode.eAgreementTypeIsUnknown)
            {
                Trace.TraceWarning($"{nameof(AgreementsManagerProxy)}.{nameof(GetAcceptanceFact)}('{agreement}') return {result}; ");

                // An unknown agreement type is reported as not accepted, dated DateTime.MinValue,
                // instead of reaching the assertion below.
                return new AcceptanceFactProxy { Accepted = false, AgreementId = agreement, FactModiticationDate = DateTime.MinValue };
            }

            // Any other code fails the assertion, which shows the code both in hex and by name.
            Guard.Assert(result == ResultCode.sOk || result == ResultCode.sFalse, $"Eka error: {result:X} {result}");

            // FactModiticationDate is not set on this path; only the unknown-type branch assigns
            // it.
            return new AcceptanceFactProxy { Accepted = result == ResultCode.sOk, AgreementId = agreement };
        }

        public AcceptanceFactProxy GetMainAcceptanceFact(string agreement)
        {
            var result = _agreementsService.GetMainAgreementAcceptedFact(agreement);

            // eInvalidState counts as a normal outcome here and, like sFalse, maps to Accepted =
            // false.
            var validCodes = new[] { ResultCode.sOk, ResultCode.sFalse, ResultCode.eInvalidState };
            Guard.Assert(result.In(validCodes), $"Eka error: {result:X} {result}");

            return new AcceptanceFactProxy { Accepted = result == ResultCode.sOk, AgreementId = agreement };
        }

        public AgreementProxy[] GetAllAgreements()
        {
            // The list is passed by ref, so the call may fill it or replace it; the result is read
            // from whatever the variable holds afterwards.
            IList<AgreementInfo> agreements = new List<AgreementInfo>();
            _agreementsService.GetAgreementsInfo(ref agreements);
            // Each entry is flattened to its id, tag, version and accepted flag; the acceptance
            // date is dropped.
            return agreements.Select(a => new AgreementProxy
            {
                Id = a.Agreement.Id,
                Tag = a.Agreement.Tag,
                Version = a.Agreement.Version,
                Acceptance = a.AcceptanceFact.Accepted
            }).ToArray();
        }

        public List<string> GetTfuAgreementsForRead()
        {
            var agreements = _productUpdateFacade.GetTfuAgreementsForRead().ToList();

            Trace.TraceInformation($"TFU agreements for read: {string.Join(", ", agreements)}");
            return agreements;
        }

        public List<string> GetChangedAfterTfuAgreements()
        {
            var agreements = _productUpdateFacade.GetAgreementIdsToShowAfterSuccessfullUpgrade().ToList();
            Trace.TraceInformation($"Get changed agreements: {string.Join(", ", agreements)}");
            return agreements;
        }

        public string GetAgreementPath(string type)
        {
            var result = _agreementsPaths.GetAgreementPath(type, out string path);
            if (result != ResultCode.sOk)
            {
                Trace.TraceWarning($"Cann`t get agreement {type} path: {result}");
                // On failure this method returns string.Empty, whereas GetAcceptedAgreementPath
                // returns null, so callers must check each one differently.
                return string.Empty;
            }

            return path;
        }

        public string GetAgreementPathForFeatureSet(FeatureSet targetFeatureSet, string type)
        {
            // The UI FeatureSet reaches the native layer through a direct cast, not through a
            // mapping table.
            return _agreementsPathsEx.GetAgreementPathForFeatureSet(type, (NativeFeatureSet)targetFeatureSet);
        }
        
        public bool AreAgreementsEqual(string type, FeatureSet featureSet1, FeatureSet featureSet2)
        {
            return _agreementsPathsEx.AreAgreementsEqual(type, (NativeFeatureSet)featureSet1, (NativeFeatureSet)featureSet2);
        }
        
        public string GetAcceptedAgreementPath(string type)
        {
            // The filter asks for the most recently accepted version of the agreement.
            ResultCode code = _agreementsPathsEx.GetAgreementPathEx(new AgreementFilter() { AgreementId = type, Type = AgreementFilterType.LatestAccepted }, out string path);
            if (code == ResultCode.sOk)
            {
                Trace.TraceInformation($"Accepted agreement path: {path}");
                return path;
            }

            Trace.TraceError($"Error while get accepted agreement path: {code}");
            return null;
        }

        public bool IsGdprRegion() => _productEnvironment.IsGdprRegion;

        public Dictionary<AgreementType, string> GetAgreementsIdsMap() =>
            KisAgreements.AgreementsIdsMap.ToDictionary(p => p.Key, p => p.Value);
    }
}
