/*
 * Wraps an agreements service proxy and translates between AgreementType values and service id
 * strings, using a map read once in the constructor. Acceptance queries go through two lazily
 * filled concurrent caches, one for regular facts and one for main facts, while a third dictionary
 * tracks agreements accepted during this session. Writes build a new fact stamped with UTC time
 * and update the session record. Synchronous writes then register the fact, while asynchronous
 * writes also overwrite both caches and raise the user-change event. Service change notifications
 * overwrite the regular cache, evict the main cache entry and raise a separate event.
 * MyDaldarioFeatures is written alongside MyDaldario and folded into it on TFU reads, and
 * agreement text comes from disk, with failures returning an empty string.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Diagnostics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Localization;

namespace NorveVia.UI.Core.Agreements;

public sealed class AgreementsManager
{
    public static readonly ComponentTracer Trace = ComponentTracer.Get("AgreementsManager");

    private readonly IAgreementsManagerProxy _agreementsManager;
    private readonly ProductEnvironment _productEnvironment;
    /// <summary>
    /// Maps each AgreementType to its service id. Methods that index it directly throw
    /// KeyNotFoundException for an unmapped type.
    /// </summary>
    private readonly Dictionary<AgreementType, string> _agreementsIds;

    /// <summary>
    /// Holds an entry only for agreements whose latest write here was an acceptance; a decline
    /// removes it (see UpdateSession).
    /// </summary>
    private readonly ConcurrentDictionary<AgreementType, AcceptanceFactProxy>
        _acceptedInCurrentSession = new();

    /// <summary>
    /// Regular facts, filled on first query. Asynchronous writes and service notifications
    /// overwrite entries here, but synchronous writes leave them as they are.
    /// </summary>
    private readonly ConcurrentDictionary<AgreementType, AcceptanceFactProxy>
        _agreementsAcceptanceCache = new();

    /// <summary>
    /// Main facts, filled on first query and overwritten by asynchronous writes. A service
    /// notification evicts the entry so that the next query asks the service again.
    /// </summary>
    private readonly ConcurrentDictionary<AgreementType, AcceptanceFactProxy>
        _mainAgreementsAcceptanceCache = new();

    /// <summary>
    /// Mapped types listed here are skipped by GetAllAcceptedAgreements.
    /// </summary>
    private readonly AgreementType[] _fakeAgreements =
    [
        AgreementType.PrivacyPolicy
    ];

    public AgreementsManager(IAgreementsManagerProxy agreementsManager, ProductEnvironment productEnvironment)
    {
        Guard.ArgumentIsNotNull(agreementsManager, nameof(agreementsManager));
        Guard.ArgumentIsNotNull(productEnvironment, nameof(productEnvironment));

        this._agreementsManager = agreementsManager;
        this._productEnvironment = productEnvironment;
        // The map is read before subscribing, because OnAcceptanceFactChanged iterates it and must
        // not see a null field.
        _agreementsIds = agreementsManager.GetAgreementsIdsMap();
        _agreementsManager.OnAcceptanceFactChanged += OnAcceptanceFactChanged;
    }

    /// <summary>
    /// Both events start with an empty handler, so they can be raised without a null check.
    /// </summary>
    public event EventHandler<AgreementAcceptanceEventArgs> OnAgreementAcceptanceChanged = (_, _) => {};
    public event EventHandler<AgreementAcceptanceEventArgs> OnAgreementAcceptanceChangedByUser = (_, _) => { };
    public bool HasChangedTfuAgreements => _agreementsManager.HasChangedTfuAgreements;
    public bool IsGdprRegion => _agreementsManager.IsGdprRegion();
    /// <summary>
    /// The service is called only on a cache miss. Under contention ConcurrentDictionary.GetOrAdd
    /// may run the factory more than once, but it stores a single result.
    /// </summary>
    public bool IsAgreementAccepted(AgreementType agreementType)
    {
        Trace.TraceInformation($"Check {agreementType} agreement acceptance");
        AcceptanceFactProxy acceptancesFact =
            _agreementsAcceptanceCache.GetOrAdd(agreementType, GetAcceptanceFact);

        Trace.TraceInformation($"Agreement: {acceptancesFact}");
        return acceptancesFact.Accepted;
    }

    /// <summary>
    /// Same pattern for main facts. Because a service notification evicts the entry, the next call
    /// after a change reads fresh data.
    /// </summary>
    public bool IsMainAgreementAccepted(AgreementType agreementType)
    {
        Trace.TraceInformation($"Check {agreementType} main agreement acceptance");
        AcceptanceFactProxy acceptancesFact =
            _mainAgreementsAcceptanceCache.GetOrAdd(agreementType, GetMainAcceptanceFact);

        Trace.TraceInformation($"Main agreement: {acceptancesFact}");
        return acceptancesFact.Accepted;
    }

    /// <summary>
    /// Service notifications do not change this record; only writes made through this class do.
    /// </summary>
    public bool IsAgreementAcceptedInCurrentSession(AgreementType agreementType)
    {
        return _acceptedInCurrentSession.ContainsKey(agreementType);
    }

    /// <summary>
    /// A MyDaldarioFeatures entry from the service is folded into MyDaldario before returning.
    /// </summary>
    public List<AgreementType> GetTfuAgreementTypesForRead()
    {
        // Each id goes through GetAgreementType, which asserts on an unknown id and, if the assert
        // does not stop execution, then throws from First.
        var agreementTypes = _agreementsManager.GetTfuAgreementsForRead()
            .Select(GetAgreementType).ToList();

        Trace.TraceInformation($"TFU agreements types for read: {string.Join(", ", agreementTypes)}");

        CoerceTfuAgreements(agreementTypes);

        return agreementTypes;
    }

    public List<AgreementType> GetChangedAfterTfuAgreements()
    {
        var agreementTypes = _agreementsManager.GetChangedAfterTfuAgreements()
            .Select(GetAgreementType).ToList();

        Trace.TraceInformation($"Get changed after TFU agreements: {string.Join(", ", agreementTypes)}");

        CoerceTfuAgreements(agreementTypes);
        return agreementTypes;
    }

    /// <summary>
    /// The display culture is matched, ignoring case, against the product environment's culture
    /// list.
    /// </summary>
    public bool IsDpdpAgreementSupportedByCurrentCulture()
    {
        return IsDpdpAgreementSupported(LocalizationManager.DisplayCulture.Culture);
    }

    /// <summary>
    /// Dpdp is the only type reported as not supporting acceptance facts.
    /// </summary>
    public bool IsAcceptanceFactSupported(AgreementType agreement) =>
        agreement switch {
            AgreementType.Dpdp => false,
            _ => true,
        };

    public bool AcceptAgreementSync(AgreementType agreementType)
    {
        return SetAcceptanceSync(agreementType, isAccepted: true);
    }

    public bool SetAcceptanceSync(AgreementType agreementType, bool isAccepted)
    {
        return SetAcceptanceImpl(agreementType, isAccepted, isSync: true);
    }

    /// <summary>
    /// Null lists count as empty. Accepted facts are produced before declined ones. If MyDaldario
    /// is in both lists, MyDaldarioFeatures is added only as accepted.
    /// </summary>
    public bool SetAcceptancesSync(ICollection<AgreementType>? acceptedAgreements, ICollection<AgreementType>? nonAcceptedAgreements)
    {
        ICollection<AgreementType> acceptedList = acceptedAgreements ?? [];
        ICollection<AgreementType> nonAcceptedList = nonAcceptedAgreements ?? [];

        // Items are added to the caller's collections, so these must be writable when MyDaldario
        // is present.
        if (HasAgreement(AgreementType.MyDaldarioFeatures))
        {
            if (acceptedList.Contains(AgreementType.MyDaldario))
            {
                acceptedList.Add(AgreementType.MyDaldarioFeatures);
            }
            else if (nonAcceptedList.Contains(AgreementType.MyDaldario))
            {
                nonAcceptedList.Add(AgreementType.MyDaldarioFeatures);
            }
        }

        // The query is lazy, so CreateAcceptanceFactSet (and with it UpdateSession) runs only when
        // RegisterAcceptanceFactsSync enumerates the sequence, and runs again on each enumeration.
        IEnumerable<AcceptanceFactProxy> acceptanceFacts = acceptedList
            .Select(t => CreateAcceptanceFactSet(t, true))
            .Concat(nonAcceptedList.Select(t => CreateAcceptanceFactSet(t, false)));

        return _agreementsManager.RegisterAcceptanceFactsSync(acceptanceFacts);

        AcceptanceFactProxy CreateAcceptanceFactSet(AgreementType t, bool isAccepted)
        {
            AcceptanceFactProxy fact = CreateAcceptanceFact(t, isAccepted);

            Trace.TraceMethodInfo($"Set acceptance {fact} to {isAccepted}");

            // The session is changed before the service reports success, so a failed registration
            // still leaves it updated. Neither cache is touched on this path.
            UpdateSession(t, fact);

            return fact;
        }
    }

    public void SetAcceptance(AgreementType agreementType, bool isAccepted)
    {
        SetAcceptanceImpl(agreementType, isAccepted, isSync: false);
    }

    /// <summary>
    /// AppEula and AppCasEula are the only types that cannot be declined.
    /// </summary>
    public bool CanBeDeclined(AgreementType agreement) =>
        agreement switch
        {
            AgreementType.AppEula => false,
            AgreementType.AppCasEula => false,
            _ => true
        };

    public string GetAllAgreementsStatusJson()
    {
        var all = _agreementsManager.GetAllAgreements();

        // Acceptance is read from the service for each agreement, bypassing the caches, and is
        // written back onto the returned proxy objects.
        foreach (var agreement in all)
        {
            var fact = _agreementsManager.GetAcceptanceFact(agreement.Id);
            agreement.Acceptance = fact.Accepted;
        }

        IEnumerable<string> json = all.Select(ToJson);

        // Example: two agreements give {"o":[{ "t":"a1","v":"2","a":true},{
        // "t":"b1","v":"1","a":false}]}.
        string result = $"{{\"o\":[{string.Join(",", json)}]}}";

        Trace.TraceInformation($"JSON: {result}");

        return result;
    }
    

    public string GetAgreementText(AgreementType agreement)
    {
        return GetAgreementText(agreement, GetAgreementPath(agreement));
    }

    public string GetAgreementTextWithCustomPath(string path)
    {
        return GetAgreementText(path);
    }

    public string? GetAgreementTextForFeatureSet(FeatureSet targetFeatureSet, AgreementType agreement)
    {
        AgreementInfo? agreementInfo = GetAgreementInfoForFeatureSet(targetFeatureSet, agreement);

        return agreementInfo is not null ? GetAgreementText(agreement, agreementInfo.TextPath) : null;
    }

    public string GetAcceptedOrLatestAgreementText(AgreementType agreement)
    {
        return GetAgreementText(agreement, GetAcceptedOrLatestAgreementInfo(agreement).TextPath);
    }

    public AgreementInfo? GetAgreementInfo(AgreementType agreementType)
    {
        return CreateAgreementInfo(agreementType);
    }

    public AgreementInfo? GetAgreementInfoForFeatureSet(FeatureSet targetFeatureSet, AgreementType agreementType)
    {
        return CreateAgreementInfoForFeatureSet(targetFeatureSet, agreementType);
    }

    /// <summary>
    /// Throws KeyNotFoundException for an unmapped type.
    /// </summary>
    public bool AreAgreementsEqual(AgreementType agreementType, FeatureSet featureSet1, FeatureSet featureSet2)
    {
        return _agreementsManager.AreAgreementsEqual(_agreementsIds[agreementType], featureSet1, featureSet2);
    }

    /// <summary>
    /// Prefers the text path of the version the user accepted. When the service returns no such
    /// path, it falls back to the current agreement's path.
    /// </summary>
    public AgreementInfo GetAcceptedOrLatestAgreementInfo(AgreementType agreementType)
    {
        string agreementId = _agreementsIds[agreementType];
        string? acceptedAgreementTextPath =
            _agreementsManager.GetAcceptedAgreementPath(agreementId);

        if (acceptedAgreementTextPath != null)
        {
            return new AgreementInfo(agreementType, agreementId, acceptedAgreementTextPath);
        }

        return GetAgreementInfo(agreementType)!;
    }

    /// <summary>
    /// Presence is checked with the default case-sensitive string comparison, while the lookup
    /// ignores case; any id that passes the check is therefore found by First.
    /// </summary>
    public AgreementType GetAgreementType(string id)
    {
        bool hasAgreement = _agreementsIds.Values.Contains(id);
        Guard.Assert(hasAgreement, $"Unknown agreement {id}");

        return _agreementsIds.First(x => x.Value.Equals(id, StringComparison.InvariantCultureIgnoreCase)).Key;
    }

    public string GetAgreementId(AgreementType agreementType)
    {
        var hasAgreement = _agreementsIds.ContainsKey(agreementType);
        Guard.Assert(hasAgreement, $"Unknown agreement {agreementType}");

        return _agreementsIds[agreementType];
    }

    /// <summary>
    /// Every mapped type not in _fakeAgreements goes through IsAgreementAccepted, so one call can
    /// fill the regular cache with one service request per uncached type.
    /// </summary>
    public List<AgreementType> GetAllAcceptedAgreements()
    {
        return _agreementsIds.Keys.Except(_fakeAgreements).Where(IsAgreementAccepted).ToList();
    }

    public string GetAgreementPath(AgreementType agreementType)
    {
        return GetAgreementInfo(agreementType)!.TextPath;
    }

    /// <summary>
    /// True only when the type is mapped and the service's full agreement list, fetched on every
    /// call, contains that id.
    /// </summary>
    public bool HasAgreement(AgreementType agreementType)
    {
        bool hasAgreement = false;
        if (_agreementsIds.TryGetValue(agreementType, out var id))
        {
            hasAgreement = _agreementsManager.GetAllAgreements().Any(agr => agr.Id == id);
        }

        Trace.TraceInformation($"Agreement with type {agreementType} {(hasAgreement ? "exists" : "doesn't exist")}");

        return hasAgreement;
    }

    private bool IsDpdpAgreementSupported(string culture)
    {
        var dpdpLocs = _productEnvironment.LocsWithSeparateEulaNoticeSince2123;
        return dpdpLocs.Any(x => x.Equals(culture, StringComparison.OrdinalIgnoreCase));
    }

    private AcceptanceFactProxy CreateAcceptanceFact(AgreementType agreementType, bool isAccepted)
    {
        // The map lookup throws for an unmapped type before any cache or session state changes.
        var data = new AcceptanceFactProxy
        {
            Accepted = isAccepted,
            AgreementId = _agreementsIds[agreementType],
            FactModiticationDate = DateTime.UtcNow
        };
        return data;
    }

    private static string ToJson(AgreementProxy agreement)
    {
        // Acceptance is compared with true, so a null value is written as false.
        return
            $"{{ \"t\":\"{agreement.Id}\",\"v\":\"{agreement.Version}\",\"a\":{(agreement.Acceptance == true ? "true" : "false")}}}";
    }

    private AgreementInfo? CreateAgreementInfo(AgreementType agreementType)
    {
        Trace.TraceInformation($"Create agreement info {agreementType}");

        string agreementId = _agreementsIds[agreementType];
        string agreementTextPath = _agreementsManager.GetAgreementPath(agreementId);

        var info = new AgreementInfo(agreementType, agreementId, agreementTextPath);

        return info;
    }

    private AgreementInfo? CreateAgreementInfoForFeatureSet(FeatureSet targetFeatureSet, AgreementType agreementType)
    {
        Trace.TraceInformation($"Create agreement info {agreementType}");

        string agreementId = _agreementsIds[agreementType];
        string? agreementTextPath = _agreementsManager.GetAgreementPathForFeatureSet(targetFeatureSet, agreementId);

        var info = new AgreementInfo(agreementType, agreementId, agreementTextPath);

        return info;
    }

    /// <summary>
    /// MyDaldarioFeatures follows MyDaldario's value whenever the service lists it.
    /// </summary>
    private bool SetAcceptanceImpl(AgreementType agreementType, bool isAccepted, bool isSync)
    {
        // Example: MyDaldario, with MyDaldarioFeatures listed by the service, gives [MyDaldario,
        // MyDaldarioFeatures]. In sync mode, a failed registration of MyDaldario returns false
        // before MyDaldarioFeatures is written.
        List<AgreementType> agreements = [agreementType];
        if (agreementType == AgreementType.MyDaldario && HasAgreement(AgreementType.MyDaldarioFeatures))
        {
            agreements.Add(AgreementType.MyDaldarioFeatures);
        }

        foreach (AgreementType agreement in agreements)
        {
            var newFact = CreateAcceptanceFact(agreement, isAccepted);
            Trace.TraceMethodInfo($"Set acceptance {newFact} to {isAccepted}" +
                                  (isSync ? " sync" : string.Empty));

            if (isSync)
            {
                // The sync path changes the session before registering and never updates the
                // caches, so cached queries keep the old value until a service notification
                // arrives.
                UpdateSession(agreement, newFact);

                if (!_agreementsManager.RegisterAcceptanceFactSync(newFact))
                {
                    return false;
                }
            }
            else
            {
                // Both caches are overwritten before the service is told, so queries made right
                // afterwards see the new value. The async registration has no result to check, so
                // this path always ends by returning true.
                _agreementsAcceptanceCache.AddOrUpdate(agreement, newFact, (id, old) => newFact);
                _mainAgreementsAcceptanceCache.AddOrUpdate(agreement, newFact, (id, old) => newFact);

                UpdateSession(agreement, newFact);
                _agreementsManager.RegisterAcceptanceFact(newFact);
                // Raised once per agreement, including the added MyDaldarioFeatures.
                OnAgreementAcceptanceChangedByUser(this, new AgreementAcceptanceEventArgs(agreement, isAccepted));
            }
        }

        return true;
    }

    private void UpdateSession(AgreementType agreement, AcceptanceFactProxy fact)
    {
        Trace.TraceInformation($"Updating agreement {agreement}: accepted is {fact.Accepted}");
        if (fact.Accepted)
        {
            // TryAdd leaves an existing entry in place, so accepting again keeps the first stored
            // fact. On decline, TryRemove does nothing if the entry is absent.
            _acceptedInCurrentSession.TryAdd(agreement, fact);
        }
        else
        {
            _acceptedInCurrentSession.TryRemove(agreement, out _);
        }
    }

    /// <summary>
    /// Example: [MyDaldarioFeatures, AppEula] becomes [AppEula, MyDaldario]. Only the first
    /// MyDaldarioFeatures is removed, and MyDaldario is never duplicated.
    /// </summary>
    private static void CoerceTfuAgreements(List<AgreementType> agreements)
    {
        // List.Remove drops only the first occurrence, and MyDaldario is appended at the end only
        // when it is missing.
        if (agreements.Remove(AgreementType.MyDaldarioFeatures))
        {
            if (!agreements.Contains(AgreementType.MyDaldario))
            {
                agreements.Add(AgreementType.MyDaldario);
            }

            Trace.TraceInformation($"Coerced TFU agreements: {string.Join(", ", agreements)}");
        }
    }

    private void OnAcceptanceFactChanged(AcceptanceFactProxy fact)
    {
        Trace.TraceInformation($"Agreement changed: {fact}");

        foreach (var item in _agreementsIds)
        {
            // Comparison is case-sensitive, unlike GetAgreementType. Only the first type mapped to
            // the id is updated before returning.
            if (!string.Equals(item.Value, fact.AgreementId, StringComparison.InvariantCulture))
            {
                continue;
            }

            _agreementsAcceptanceCache.AddOrUpdate(item.Key, fact, (id, old) => fact);
            _mainAgreementsAcceptanceCache.TryRemove(item.Key, out _);

            OnAgreementAcceptanceChanged(this, new AgreementAcceptanceEventArgs(item.Key, fact.Accepted));
            return;
        }

        // An id missing from the map is only logged; no cache changes and no event is raised.
        Trace.TraceError($"OnAcceptanceFactChanged fail to find agreementId '{fact.AgreementId}'. Existed {string.Join("; ", _agreementsIds.Keys)} ");
    }

    /// <summary>
    /// Used as the GetOrAdd factory for the regular cache; an unmapped type throws here.
    /// </summary>
    private AcceptanceFactProxy GetAcceptanceFact(AgreementType agreement)
    {
        var acceptanceFact = _agreementsManager.GetAcceptanceFact(_agreementsIds[agreement]);
        Trace.TraceInformation($"Service send: {acceptanceFact}");
        return acceptanceFact;
    }

    private AcceptanceFactProxy GetMainAcceptanceFact(AgreementType agreement)
    {
        var acceptanceFact = _agreementsManager.GetMainAcceptanceFact(_agreementsIds[agreement]);
        Trace.TraceInformation($"Service send main: {acceptanceFact}");

        return acceptanceFact;
    }

    private string GetAgreementText(AgreementType agreement, string agreementTextPath)
    {
        Trace.TraceInformation($"{agreement} located at {agreementTextPath}");
        return GetAgreementText(agreementTextPath);
    }

    private string GetAgreementText(string agreementTextPath)
    {
        // An invalid path and any read exception both yield an empty string, so callers cannot
        // tell a failure from an empty file.
        if (!LongPathFile.IsPathValid(agreementTextPath, LongPathValidationFlags.None))
        {
            Trace.TraceError($"Agreement path [{agreementTextPath}] is not valid.");
            return string.Empty;
        }

        try
        {
            return LongPathFile.ReadAllText(agreementTextPath);
        }
        catch (Exception e)
        {
            Trace.TraceError($"Cannot load {agreementTextPath}: {e}");
            return string.Empty;
        }
    }
}
