using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;
using NorveVia.Platform.NativeInterop.Eka.Kad.Bl;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.Environment;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Guards.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Log;
using FeatureSet = NorveVia.UI.Core.Agreements.FeatureSet;
using NativeFeatureSet = NorveVia.Platform.NativeInterop.Eka.Bl.FeatureSet;
using AgreementIdAcceptance = NorveVia.Platform.NativeInterop.Eka.Bl.AgreementIdAcceptance;
using AgreementInfo = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AgreementInfo;

namespace NorveVia.Ksde.UI.Services
{
    /// <summary>
    /// Класс AgreementsManagerProxy следит за состоянием соглашений, позволяет получить их путь, принять соглашения, получить информацию о них.
    /// </summary>
    public sealed class AgreementsManagerProxy: IAgreementsManagerProxy
    {
        /// <summary>
        /// One tracer shared by all instances, writing under the agreements component.
        /// </summary>
        private static readonly ComponentTracer Trace = ComponentTracer.Get(TraceComponents.Agreements);

        private readonly IAgreementsService _agreementsService;
        private readonly IAgreementsPath _agreementsPaths;
        private readonly IAgreementsPathEx _agreementsPathsEx;
        private readonly ProductEnvironment _productEnvironment;
        private readonly AggregatedAgreementsEventsSubscription _agreementsEventsSubscription;
        private readonly IProductUpdateFacade _productUpdateFacade;

        public AgreementsManagerProxy(IAgreementsService agreementsService, IAgreementsPath agreementsPaths, IAgreementsPathEx agreementsPathsEx,
                                      AggregatedAgreementsEventsSubscription agreementsEventsSubscription, ProductEnvironment productEnvironment,
                                      IProductUpdateFacade productUpdateFacade)
        {
            // Only the update facade is checked here; the other dependencies are stored as given.
            Guard.ArgumentIsNotNull(productUpdateFacade);

            _agreementsPaths = agreementsPaths;
            _agreementsPathsEx = agreementsPathsEx;
            _agreementsEventsSubscription = agreementsEventsSubscription;
            _productEnvironment = productEnvironment;
            _agreementsService = agreementsService;
            _productUpdateFacade = productUpdateFacade;
            
            // Subscribed in the constructor, so each change in the aggregated subscription becomes
            // a proxy event.
            _agreementsEventsSubscription.OnAcceptanceFactChangedEvent += (fact) =>
            {
                // The event starts with an empty handler and is never assigned null here, so
                // Invoke needs no null check.
                OnAcceptanceFactChanged.Invoke(new AcceptanceFactProxy
                {
                    // ReSharper disable MergeIntoObjectInitializer
                    Accepted = fact.Accepted,
                    AgreementId = fact.AgreementId,
                    FactModiticationDate = fact.FactModiticationDate
                    // ReSharper restore MergeIntoObjectInitializer
                });
            };
        }

        /// <summary>
        /// Обновилось ли состояние соглашения 
        /// </summary>
        public event Action<AcceptanceFactProxy> OnAcceptanceFactChanged = _ =>
        {
        };

        /// <summary>
        /// Были ли соглашения обновлены в TFU
        /// </summary>
        public bool HasChangedTfuAgreements
        {
            get
            {
                // The facade is queried on every read and the value is not cached; each read also
                // writes a trace line.
                var hasChangedTfuAgreements = _productUpdateFacade.ShouldShowAgreementsChanged();
                Trace.TraceInformation($"HasChangedTfuAgreements: {hasChangedTfuAgreements}");
                return hasChangedTfuAgreements;
            }
        }

        /// <summary>
        /// Синхронно принять соглашение
        /// </summary>
        /// <param name="fact">Информация о принятии</param>
        /// <returns>Результат операции</returns>
        public bool RegisterAcceptanceFactSync(AcceptanceFactProxy fact)
        {
            // True only for sOk. Any other code, sFalse included, gives false.
            return _agreementsService.SetAgreementAccepted(fact.AgreementId, fact.Accepted) == ResultCode.sOk;
        }

        /// <summary>
        /// Асинхронно принять соглашение
        /// </summary>
        /// <param name="fact">Информация о принятии</param>
        public void RegisterAcceptanceFact(AcceptanceFactProxy fact)
        {
            // Fire and forget: the bool result is discarded. An exception stays inside the task
            // and never reaches the caller.
            System.Threading.Tasks.Task.Factory.StartNew(() => RegisterAcceptanceFactSync(fact));
        }

        /// <summary>
        /// Синхронное принятие соглашений
        /// </summary>
        /// <param name="facts">Информация о принятии соглашений</param>
        /// <returns>Результат операции</returns>
        public bool RegisterAcceptanceFactsSync(IEnumerable<AcceptanceFactProxy> facts)
        {
            // The facts are enumerated once into a list, so all of them go to the service in one
            // call. Empty input sends an empty list.
            var convertedFacts = facts
                .Select(f => new AgreementIdAcceptance
                {
                    // ReSharper disable MergeIntoObjectInitializer
                    Type = f.AgreementId,
                    IsAccepted = f.Accepted
                    // ReSharper restore MergeIntoObjectInitializer
                })
                .ToList();            
            // A single result code covers the whole batch.
            return _agreementsService.SetAgreementsAcceptance(convertedFacts) == ResultCode.sOk;
        }

        /// <summary>
        /// Получить информацию о принятии соглашения
        /// </summary>
        /// <param name="agreement">Идентификатор соглашения</param>
        /// <returns>Информации о факта принятия</returns>
        public AcceptanceFactProxy GetAcceptanceFact(string agreement)
        {
            // sOk means accepted and sFalse means not accepted.
            var result = _agreementsService.GetAgreementAcceptedFact(agreement);

            // Any other code is unexpected; when it occurs, Accepted ends up false.
            Guard.Assert(result.In(ResultCode.sOk, ResultCode.sFalse), $"Eka error: {result:X} {result}");

            // FactModiticationDate is not filled and keeps its default value.
            return new AcceptanceFactProxy
            {
                Accepted = result == ResultCode.sOk,
                AgreementId = agreement
            };
        }

        /// <summary>
        /// Получить информацию о главном принятом(Eula или Msa) соглашении
        /// </summary>
        /// <param name="agreement">Идентификатор соглашения</param>
        /// <returns>Информации о факта принятия</returns>
        public AcceptanceFactProxy GetMainAcceptanceFact(string agreement)
        {
            // Unlike GetAcceptanceFact, eInvalidState is also expected here and maps to Accepted =
            // false.
            var result = _agreementsService.GetMainAgreementAcceptedFact(agreement);

            Guard.Assert(result.In(ResultCode.sOk, ResultCode.sFalse, ResultCode.eInvalidState), $"Eka error: {result:X} {result}");

            return new AcceptanceFactProxy
            {
                Accepted = result == ResultCode.sOk,
                AgreementId = agreement
            };
        }

        /// <summary>
        /// Получить информацию обо всех соглашениях
        /// </summary>
        /// <returns>Информация о всех соглашениях</returns>
        public AgreementProxy[] GetAllAgreements()
        {
            // The list is created before the call. The return code is not checked, so whatever the
            // list holds afterwards is mapped.
            IList<AgreementInfo> agreements = new List<AgreementInfo>();
            _agreementsService.GetAgreementsInfo(ref agreements);

            return agreements.Select(a => new AgreementProxy
            {
                // ReSharper disable MergeIntoObjectInitializer
                Id = a.Agreement.Id,
                Tag = a.Agreement.Tag,
                Version = a.Agreement.Version,
                Acceptance = a.AcceptanceFact.Accepted
                // ReSharper restore MergeIntoObjectInitializer
            }).ToArray();
        }

        /// <summary>
        /// Получить путь к документу соглашения
        /// </summary>
        /// <param name="type">Тип соглашения</param>
        /// <returns>Путь к документу соглашения</returns>
        public string GetAgreementPath(string type)
        {
            // Any failure gives an empty string, while GetAcceptedAgreementPath returns null on
            // failure.
            return _agreementsPaths.GetAgreementPath(type, out var path) == ResultCode.sOk ? path : string.Empty;
        }

        /// <summary>
        /// Возвращает путь к конкретному соглашению для указанного FeatureSet
        /// </summary>
        /// <param name="type">Тип соглашения</param>
        /// <param name="targetFeatureSet">FeatureSet, для которого нужно получить путь</param>
        /// <returns>Путь к документу соглашения</returns>
        public string GetAgreementPathForFeatureSet(FeatureSet targetFeatureSet, string type)
        {
            // Note the argument order: this method takes the feature set first, the service takes
            // the type first.
            return _agreementsPathsEx.GetAgreementPathForFeatureSet(type, (NativeFeatureSet)targetFeatureSet);
        }

        /// <summary>
        /// Проверка региона <see cref="AgreementsManagerProxy"/>, является ли он GDPR
        /// </summary>
        /// <returns>Возвращает true если регион является GDPR</returns>
        public bool IsGdprRegion()
        {
            return _productEnvironment.IsGdprRegion;
        }

        /// <summary>
        /// Получить словарь идентификаторов соглашений
        /// </summary>
        /// <returns>Возвращает словарь идентификаторов всех соглашенийвключая лишние для GarraTra</returns>
        public Dictionary<AgreementType, string> GetAgreementsIdsMap() => KsdeAgreements.AgreementsIdsMap.ToDictionary(p => p.Key, p => p.Value);

        /// <summary>
        /// Получить список id соглашений, которые необходимо выделить как изменившиеся в политике
        /// </summary>
        /// <returns>Список id соглашений, которые необходимо выделить</returns>
        public List<string> GetTfuAgreementsForRead()
        {
            // Copied into a new list, so callers can change it without touching the facade's
            // sequence.
            var agreemnetIds = _productUpdateFacade.GetTfuAgreementsForRead().ToList();
            Trace.TraceInformation($"TFU agreements for read: {string.Join(", ", agreemnetIds)}");
            return agreemnetIds;
        }

        /// <summary>
        /// Получить список изменившихся в обновлении соглашений, которые нужно отобразить
        /// </summary>
        /// <returns>Список изменившихся в обновлении соглашений, которые нужно отобразить</returns>
        public List<string> GetChangedAfterTfuAgreements()
        {
            // Copied into a new list and traced, so the logged ids match what the caller gets.
            var agreemnetIds = _productUpdateFacade.GetAgreementIdsToShowAfterSuccessfullUpgrade().ToList();
            Trace.TraceInformation($"Get changed agreements: {string.Join(", ", agreemnetIds)}");
            return agreemnetIds;
        }

        /// <summary>
        /// Получить путь к принятому соглашению
        /// </summary>
        /// <param name="type">Тип соглашения</param>
        /// <returns>Путь к принятому соглашению</returns>
        public string GetAcceptedAgreementPath(string type)
        {
            // The LatestAccepted filter asks for the path of the accepted version of this agreement.
            var result = _agreementsPathsEx.GetAgreementPathEx(new AgreementFilter { AgreementId = type, Type = AgreementFilterType.LatestAccepted }, out var path);
            if (result != ResultCode.sOk)
            {
                // On failure the error is logged and null is returned, not an empty string.
                Trace.TraceError($"Error while get accepted agreement path: {result}");
                return null;
            }

            Trace.TraceInformation($"Accepted agreement path: {path}");
            return path;
        }

        /// <summary>
        /// Сравнить 2 набора соглашений
        /// </summary>
        /// <param name="type">Тип соглашения</param>
        /// <param name="featureSet1">Набор соглашений</param>
        /// <param name="featureSet2">Набор соглашений</param>
        /// <returns>Равны ли соглашения </returns>
        public bool AreAgreementsEqual(string type, FeatureSet featureSet1, FeatureSet featureSet2)
        {
            return _agreementsPathsEx.AreAgreementsEqual(type, (NativeFeatureSet)featureSet1, (NativeFeatureSet)featureSet2);
        }
    }
}
