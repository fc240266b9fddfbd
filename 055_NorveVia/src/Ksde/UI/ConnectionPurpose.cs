/*
 * Defines a catalog of connection purposes, each pairing a localization key with an optional
 * region code, plus fixed lists that the converters and the region checker use to decide how a
 * purpose is displayed and looked up. Static instances are built once through the string
 * constructor. A purpose read from a saved location is rebuilt by the SettingsLocation
 * constructor, which splits the stored content-service string back into key and region. Instances
 * are compared by their Id string rather than by reference, so a rebuilt purpose matches a catalog
 * entry when its Id text is equal.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Ksde;

namespace NorveVia.Ksde.UI;

/// <summary>
/// Immutable once constructed: all three properties are set in a constructor and have no setters.
/// There is no Equals override, so two instances with the same Id are still distinct objects, and
/// callers match on Id.
/// </summary>
public sealed class ConnectionPurpose
{
    /// <summary>
    /// The key is "torrent", not the property name, so the Id is "torrent". A purpose rebuilt from
    /// settings must produce exactly this text to match.
    /// </summary>
    public static ConnectionPurpose Torrenting { get; } = new ConnectionPurpose(localizationId: "torrent");
    public static ConnectionPurpose HighlyAccessible { get; } = new ConnectionPurpose(localizationId: "highAllowed");
    public static ConnectionPurpose DoubleVpn { get; } = new ConnectionPurpose(localizationId: "doubleVpn");
    public static ConnectionPurpose Gaming { get; } = new ConnectionPurpose(localizationId: "gaming");
    /// <summary>
    /// The key is empty and there is no region, so the Id is the empty string. The settings
    /// constructor yields this same Id when the stored string is empty, or becomes empty after the
    /// double VPN key is removed. The full display converter returns an empty string for it.
    /// </summary>
    public static ConnectionPurpose Generic { get; } = new ConnectionPurpose(localizationId: "");

    /// <summary>
    /// Streaming purposes share one dotted key per service and differ only by region, so the Id is
    /// key plus "." plus region, here "streaming.netflix.us". The settings constructor treats the
    /// last dot-separated segment as the region, so a stored "streaming.netflix.us" rebuilds to
    /// this same Id.
    /// </summary>
    public static ConnectionPurpose NetflixUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.netflix", region: "us");

    /// <summary>
    /// The region is a lowercase two-letter code, and "gb" is used for properties named Uk. The
    /// region converter receives this code unchanged.
    /// </summary>
    public static ConnectionPurpose NetflixUk { get; } =
        new ConnectionPurpose(localizationId: "streaming.netflix", region: "gb");

    public static ConnectionPurpose NetflixDe { get; } =
        new ConnectionPurpose(localizationId: "streaming.netflix", region: "de");
    public static ConnectionPurpose NetflixJp { get; } =
        new ConnectionPurpose(localizationId: "streaming.netflix", region: "jp");
    public static ConnectionPurpose NetflixAu { get; } =
        new ConnectionPurpose(localizationId: "streaming.netflix", region: "au");
    public static ConnectionPurpose NetflixCa { get; } =
        new ConnectionPurpose(localizationId: "streaming.netflix", region: "ca");
    public static ConnectionPurpose NetflixFr { get; } =
        new ConnectionPurpose(localizationId: "streaming.netflix", region: "fr");
    public static ConnectionPurpose NetflixIn { get; } =
        new ConnectionPurpose(localizationId: "streaming.netflix", region: "in");
    public static ConnectionPurpose NetflixIt { get; } =
        new ConnectionPurpose(localizationId: "streaming.netflix", region: "it");

    public static ConnectionPurpose HuluUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.hulu", region: "us");
    public static ConnectionPurpose HuluGb { get; } =
        new ConnectionPurpose(localizationId: "streaming.hulu", region: "gb");

    public static ConnectionPurpose AmazonPrimeUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.amazon", region: "us");
    public static ConnectionPurpose AmazonPrimeDe { get; } =
        new ConnectionPurpose(localizationId: "streaming.amazon", region: "de");
    public static ConnectionPurpose AmazonPrimeIn { get; } =
        new ConnectionPurpose(localizationId: "streaming.amazon", region: "in");
    public static ConnectionPurpose AmazonPrimeGb { get; } =
        new ConnectionPurpose(localizationId: "streaming.amazon", region: "gb");
    /// <summary>
    /// This uses its own key, "streaming.amazonfreevee", rather than the "streaming.amazon" key of
    /// the Prime entries, so its Id is "streaming.amazonfreevee.us" and does not collide with
    /// AmazonPrimeUs.
    /// </summary>
    public static ConnectionPurpose AmazonFreeVeeUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.amazonfreevee", region: "us");

    public static ConnectionPurpose DisneyUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.disney", region: "us");
    public static ConnectionPurpose DisneyBr { get; } =
        new ConnectionPurpose(localizationId: "streaming.disney", region: "br");
    public static ConnectionPurpose DisneyAu { get; } =
        new ConnectionPurpose(localizationId: "streaming.disney", region: "au");
    public static ConnectionPurpose DisneyCa { get; } =
        new ConnectionPurpose(localizationId: "streaming.disney", region: "ca");
    public static ConnectionPurpose DisneyDe { get; } =
        new ConnectionPurpose(localizationId: "streaming.disney", region: "de");
    public static ConnectionPurpose DisneyFr { get; } =
        new ConnectionPurpose(localizationId: "streaming.disney", region: "fr");
    public static ConnectionPurpose DisneyJp { get; } =
        new ConnectionPurpose(localizationId: "streaming.disney", region: "jp");
    public static ConnectionPurpose DisneyIt { get; } =
        new ConnectionPurpose(localizationId: "streaming.disney", region: "it");
    public static ConnectionPurpose DisneyGb { get; } =
        new ConnectionPurpose(localizationId: "streaming.disney", region: "gb");

    /// <summary>
    /// The key "streaming.hbo" differs from the "streaming.hbonow" and "streaming.hbogo" keys
    /// below, so these three US entries have three different Ids.
    /// </summary>
    public static ConnectionPurpose HboMaxUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.hbo", region: "us");
    public static ConnectionPurpose HboNowUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.hbonow", region: "us");
    public static ConnectionPurpose HboGoUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.hbogo", region: "us");

    public static ConnectionPurpose YouTubeTvUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.youtube", region: "us");

    public static ConnectionPurpose AppleTvUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.appletv", region: "us");

    public static ConnectionPurpose AppleTvDe { get; } =
        new ConnectionPurpose(localizationId: "streaming.appletv", region: "de");

    public static ConnectionPurpose AppleTvUk { get; } =
        new ConnectionPurpose(localizationId: "streaming.appletv", region: "gb");

    public static ConnectionPurpose SpotifyUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.spotify", region: "us");

    public static ConnectionPurpose SpotifyDe { get; } =
        new ConnectionPurpose(localizationId: "streaming.spotify", region: "de");

    public static ConnectionPurpose SpotifyUk { get; } =
        new ConnectionPurpose(localizationId: "streaming.spotify", region: "gb");

    public static ConnectionPurpose EspnUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.espnplus", region: "us");

    public static ConnectionPurpose EspnDe { get; } =
        new ConnectionPurpose(localizationId: "streaming.espnplus", region: "de");

    public static ConnectionPurpose EspnUk { get; } =
        new ConnectionPurpose(localizationId: "streaming.espnplus", region: "gb");

    public static ConnectionPurpose DaznDe { get; } =
        new ConnectionPurpose(localizationId: "streaming.dazn", region: "de");

    public static ConnectionPurpose SkyGoUk { get; } =
        new ConnectionPurpose(localizationId: "streaming.skygo", region: "gb");

    public static ConnectionPurpose SkyDe { get; } =
        new ConnectionPurpose(localizationId: "streaming.sky", region: "de");

    public static ConnectionPurpose TverJp { get; } =
        new ConnectionPurpose(localizationId: "streaming.tverjp", region: "jp");

    public static ConnectionPurpose CruncyrollUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.cruncyroll", region: "us");
    public static ConnectionPurpose CruncyrollUk { get; } =
        new ConnectionPurpose(localizationId: "streaming.cruncyroll", region: "gb");

    public static ConnectionPurpose ItvUk { get; } =
        new ConnectionPurpose(localizationId: "streaming.itv", region: "gb");
    public static ConnectionPurpose ItvAu { get; } =
        new ConnectionPurpose(localizationId: "streaming.itv", region: "au");

    public static ConnectionPurpose PbsUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.pbs", region: "us");
    public static ConnectionPurpose ShowtimeUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.showtime", region: "us");
    public static ConnectionPurpose SlingtvUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.slingtv", region: "us");
    public static ConnectionPurpose TntUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.tnt", region: "us");
    public static ConnectionPurpose DiscoveryUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.discovery", region: "us");
    public static ConnectionPurpose IfcUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.ifc", region: "us");
    public static ConnectionPurpose ParamauntplusUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.paramauntplus", region: "us");
    public static ConnectionPurpose MargentatvDe { get; } =
        new ConnectionPurpose(localizationId: "streaming.margentatv", region: "de");
    public static ConnectionPurpose StanAu { get; } =
        new ConnectionPurpose(localizationId: "streaming.stan", region: "au");
    public static ConnectionPurpose StarPlusBr { get; } =
        new ConnectionPurpose(localizationId: "streaming.starplus", region: "br");
    public static ConnectionPurpose NbaUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.nba", region: "us");
    public static ConnectionPurpose SixPlayFr { get; } =
        new ConnectionPurpose(localizationId: "streaming.6play", region: "fr");
    public static ConnectionPurpose SrfCh { get; } =
        new ConnectionPurpose(localizationId: "streaming.srf", region: "ch");
    public static ConnectionPurpose RaiplayIt { get; } =
        new ConnectionPurpose(localizationId: "streaming.raiplay", region: "it");
    public static ConnectionPurpose FunimationUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.funimation", region: "us");
    public static ConnectionPurpose ZiggogotvNl { get; } =
        new ConnectionPurpose(localizationId: "streaming.ziggogotv", region: "nl");
    public static ConnectionPurpose RsichIt { get; } =
        new ConnectionPurpose(localizationId: "streaming.rsich", region: "it");
    public static ConnectionPurpose RtschCh { get; } =
        new ConnectionPurpose(localizationId: "streaming.rtsch", region: "ch");
    public static ConnectionPurpose KinopoiskRu { get; } =
        new ConnectionPurpose(localizationId: "streaming.kinopoisk", region: "ru");
    public static ConnectionPurpose BbcIplayerUk { get; } =
        new ConnectionPurpose(localizationId: "streaming.bbciplayer", region: "gb");
    public static ConnectionPurpose HotstarIn { get; } =
        new ConnectionPurpose(localizationId: "streaming.hotstar", region: "in");
    public static ConnectionPurpose AbcUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.abc", region: "us");
    public static ConnectionPurpose AbciviewAu { get; } =
        new ConnectionPurpose(localizationId: "streaming.abciview", region: "au");
    public static ConnectionPurpose BiliBiliCn { get; } =
        new ConnectionPurpose(localizationId: "streaming.bilibili", region: "cn");
    public static ConnectionPurpose BritboxUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.britbox", region: "us");
    public static ConnectionPurpose Channel4Gb { get; } =
        new ConnectionPurpose(localizationId: "streaming.channel4", region: "gb");
    /// <summary>
    /// The key itself ends in "uk" and the region is "gb", so the Id is "streaming.channel5uk.gb".
    /// </summary>
    public static ConnectionPurpose Channel5Gb { get; } =
        new ConnectionPurpose(localizationId: "streaming.channel5uk", region: "gb");
    public static ConnectionPurpose CbcGemCa { get; } =
        new ConnectionPurpose(localizationId: "streaming.cbcgem", region: "ca");
    public static ConnectionPurpose FoxtelNowUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.foxtelnow", region: "us");
    public static ConnectionPurpose FrndlytvUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.frndlytv", region: "us");
    public static ConnectionPurpose FubotvUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.fubotv", region: "us");
    public static ConnectionPurpose JiocinemaIn { get; } =
        new ConnectionPurpose(localizationId: "streaming.jiocinema", region: "in");
    public static ConnectionPurpose MaxplayerIn { get; } =
        new ConnectionPurpose(localizationId: "streaming.maxplayer", region: "in");
    public static ConnectionPurpose MgmplusUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.mgmplus", region: "us");
    public static ConnectionPurpose NineAu { get; } =
        new ConnectionPurpose(localizationId: "streaming.nine", region: "au");
    public static ConnectionPurpose OptussportsAu { get; } =
        new ConnectionPurpose(localizationId: "streaming.optussports", region: "au");
    public static ConnectionPurpose PeacocktvUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.peacocktv", region: "us");
    public static ConnectionPurpose SbsGb { get; } =
        new ConnectionPurpose(localizationId: "streaming.sbs", region: "gb");
    public static ConnectionPurpose ServustvDe { get; } =
        new ConnectionPurpose(localizationId: "streaming.servustv", region: "de");
    public static ConnectionPurpose SonylivIn { get; } =
        new ConnectionPurpose(localizationId: "streaming.sonyliv", region: "in");
    public static ConnectionPurpose SportsnetCa { get; } =
        new ConnectionPurpose(localizationId: "streaming.sportsnet", region: "ca");
    public static ConnectionPurpose TenplayAu { get; } =
        new ConnectionPurpose(localizationId: "streaming.tenplay", region: "au");
    public static ConnectionPurpose TubitvUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.tubitv", region: "us");
    public static ConnectionPurpose VixUs { get; } =
        new ConnectionPurpose(localizationId: "streaming.vix", region: "us");
    public static ConnectionPurpose VootinIn { get; } =
        new ConnectionPurpose(localizationId: "streaming.vootin", region: "in");
    public static ConnectionPurpose YoukuCn { get; } =
        new ConnectionPurpose(localizationId: "streaming.youku", region: "cn");
    public static ConnectionPurpose Zee5In { get; } =
        new ConnectionPurpose(localizationId: "streaming.zee5", region: "in");
    public static ConnectionPurpose SevenPlusAu { get; } =
        new ConnectionPurpose(localizationId: "streaming.7plus", region: "au");

    /// <summary>
    /// These purposes are resolved against the per-purpose optimal location map: gaming, torrenting
    /// and the streaming services. The region checker tests membership by Id here before indexing
    /// that map, so a purpose missing from this list never reaches its optimal locations.
    /// </summary>
    public static IReadOnlyList<ConnectionPurpose> ProfileBased { get; } = new[]
    {
        Gaming,
        Torrenting,
        NetflixUs,
        NetflixUk,
        NetflixDe,
        NetflixJp,
        NetflixAu,
        NetflixCa,
        NetflixFr,
        NetflixIn,
        NetflixIt,
        BbcIplayerUk,
        HuluUs,
        HuluGb,
        AmazonPrimeUs,
        AmazonPrimeDe,
        AmazonPrimeIn,
        AmazonPrimeGb,
        DisneyUs,
        DisneyBr,
        DisneyAu,
        DisneyCa,
        DisneyDe,
        DisneyFr,
        DisneyJp,
        DisneyIt,
        DisneyGb,
        HboMaxUs,
        YouTubeTvUs,
        AppleTvUs,
        AppleTvUk,
        AppleTvDe,
        SpotifyUs,
        SpotifyUk,
        SpotifyDe,
        StarPlusBr,
        EspnUs,
        EspnUk,
        EspnDe,
        DaznDe,
        SkyGoUk,
        SkyDe,
        TverJp,
        CruncyrollUs,
        CruncyrollUk,
        ItvUk,
        ItvAu,
        PbsUs,
        ShowtimeUs,
        TntUs,
        DiscoveryUs,
        IfcUs,
        ParamauntplusUs,
        MargentatvDe,
        StanAu,
        NbaUs,
        SixPlayFr,
        SrfCh,
        RaiplayIt,
        FunimationUs,
        RsichIt,
        ZiggogotvNl,
        RtschCh,
        KinopoiskRu,
        HotstarIn,
        AbcUs,
        AbciviewAu,
        AmazonFreeVeeUs,
        BiliBiliCn,
        BritboxUs,
        Channel4Gb,
        Channel5Gb,
        CbcGemCa,
        FoxtelNowUs,
        FrndlytvUs,
        FubotvUs,
        HboNowUs,
        HboGoUs,
        JiocinemaIn,
        MaxplayerIn,
        MgmplusUs,
        NineAu,
        OptussportsAu,
        PeacocktvUs,
        SbsGb,
        ServustvDe,
        SonylivIn,
        SportsnetCa,
        TenplayAu,
        TubitvUs,
        VixUs,
        VootinIn,
        YoukuCn,
        Zee5In,
        SevenPlusAu,
    };

    /// <summary>
    /// These are the three purposes that the region checker handles with dedicated branches: highly
    /// accessible locations, the all-regions list for Generic, and the multi-hop path for double
    /// VPN.
    /// </summary>
    public static IReadOnlyList<ConnectionPurpose> NotProfile { get; } = new[]
    {
        HighlyAccessible,
        DoubleVpn,
        Generic,
    };

    /// <summary>
    /// Any purpose whose Id is absent from this list is treated as streaming by the full display
    /// converter and gets the localized streaming prompt in front of its name. The list is the
    /// NotProfile entries plus Gaming and Torrenting.
    /// </summary>
    public static IReadOnlyList<ConnectionPurpose> NotCinema { get; } = new[]
    {
        Gaming,
        Torrenting,
        HighlyAccessible,
        DoubleVpn,
        Generic,
    };

    /// <summary>
    /// Holds the same streaming entries as ProfileBased, in the same order, without Gaming and
    /// Torrenting.
    /// </summary>
    public static IReadOnlyList<ConnectionPurpose> ForStreaming { get; } = new[]
    {
        NetflixUs,
        NetflixUk,
        NetflixDe,
        NetflixJp,
        NetflixAu,
        NetflixCa,
        NetflixFr,
        NetflixIn,
        NetflixIt,
        BbcIplayerUk,
        HuluUs,
        HuluGb,
        AmazonPrimeUs,
        AmazonPrimeDe,
        AmazonPrimeIn,
        AmazonPrimeGb,
        DisneyUs,
        DisneyBr,
        DisneyAu,
        DisneyCa,
        DisneyDe,
        DisneyFr,
        DisneyJp,
        DisneyIt,
        DisneyGb,
        HboMaxUs,
        YouTubeTvUs,
        AppleTvUs,
        AppleTvUk,
        AppleTvDe,
        SpotifyUs,
        SpotifyUk,
        SpotifyDe,
        StarPlusBr,
        EspnUs,
        EspnUk,
        EspnDe,
        DaznDe,
        SkyGoUk,
        SkyDe,
        TverJp,
        CruncyrollUs,
        CruncyrollUk,
        ItvUk,
        ItvAu,
        PbsUs,
        ShowtimeUs,
        TntUs,
        DiscoveryUs,
        IfcUs,
        ParamauntplusUs,
        MargentatvDe,
        StanAu,
        NbaUs,
        SixPlayFr,
        SrfCh,
        RaiplayIt,
        FunimationUs,
        RsichIt,
        ZiggogotvNl,
        RtschCh,
        KinopoiskRu,
        HotstarIn,
        AbcUs,
        AbciviewAu,
        AmazonFreeVeeUs,
        BiliBiliCn,
        BritboxUs,
        Channel4Gb,
        Channel5Gb,
        CbcGemCa,
        FoxtelNowUs,
        FrndlytvUs,
        FubotvUs,
        HboNowUs,
        HboGoUs,
        JiocinemaIn,
        MaxplayerIn,
        MgmplusUs,
        NineAu,
        OptussportsAu,
        PeacocktvUs,
        SbsGb,
        ServustvDe,
        SonylivIn,
        SportsnetCa,
        TenplayAu,
        TubitvUs,
        VixUs,
        VootinIn,
        YoukuCn,
        Zee5In,
        SevenPlusAu,
    };

    /// <summary>
    /// Spaces and plus signs in the key become underscores, dots in the region become underscores,
    /// and a null region becomes an empty string. Id is built from the arguments as passed, not
    /// from the sanitized fields. For ("streaming.netflix", "gb"), LocalizationId is
    /// "streaming.netflix", Region is "gb" and Id is "streaming.netflix.gb". A null or empty region
    /// leaves the Id equal to the raw key.
    /// </summary>
    public ConnectionPurpose(string localizationId, string? region = null)
    {
        LocalizationId = localizationId.Replace(oldChar: ' ', newChar: '_').Replace(oldChar: '+', newChar: '_');
        Region = region != null ? region.Replace(oldChar: '.', newChar: '_') : "";
        Id = string.IsNullOrEmpty(region) ?
            localizationId : localizationId + "." + region;
    }

    /// <summary>
    /// Rebuilds a purpose from a saved location by parsing its content-service string, read through
    /// ContentService.Value without a HasValue check.
    /// </summary>
    public ConnectionPurpose(SettingsLocation settings)
    {
        string regionString = settings.ContentService.Value;

        if (!settings.ProxyLocation.HasValue)
        {
            // With no proxy location, every occurrence of the double VPN key "doubleVpn" is
            // removed. A stored "doubleVpn" therefore becomes "" and matches Generic, which sends
            // the region checker down the all-regions path instead of the multi-hop one.
            regionString = regionString.Replace(DoubleVpn.LocalizationId, string.Empty);
        }

        string[] splittedLoc = regionString.Split('.');

        // All segments but the last form the key and the last segment is the region; a single
        // segment is all key. Tracing "streaming.netflix.us": three parts, key
        // "streaming.netflix", region "us". Tracing "gaming": one part, key "gaming", region "". A
        // two-part "streaming.netflix" would give key "streaming" and region "netflix". The key
        // then gets the same space and plus replacement as in the string constructor.
        string localizationId = string.Join('.', splittedLoc, startIndex: 0, count: splittedLoc.Length - (splittedLoc.Length > 1 ? 1 : 0)).Replace(' ', '_').Replace('+', '_');
        string region = splittedLoc.Length > 1 ? splittedLoc[^1].Replace(oldChar: '.', newChar: '_') : string.Empty;

        LocalizationId = localizationId;
        Region = region;
        // Uses the same Id rule as the string constructor, but here built from the parsed key, so
        // "streaming.netflix.us" reproduces the catalog Id exactly.
        Id = string.IsNullOrEmpty(region) ?
            localizationId : localizationId + "." + region;
    }

    /// <summary>
    /// The value handed to the name converter, which sets its prefix to "purpose_" before
    /// converting it.
    /// </summary>
    public string LocalizationId { get; }

    /// <summary>
    /// Holds the region code, or an empty string when there is none; an empty region makes the
    /// region converter return an empty string.
    /// </summary>
    public string Region { get; }

    /// <summary>
    /// The matching key: the region checker and the full display converter compare it against
    /// catalog entries, and the checker uses it to index optimal locations.
    /// </summary>
    public string Id { get; }

    /// <summary>
    /// Returns Id, so Generic prints as an empty string.
    /// </summary>
    public override string ToString() => Id;
}
