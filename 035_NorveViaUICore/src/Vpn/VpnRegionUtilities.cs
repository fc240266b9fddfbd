/*
 * Checks and normalizes VPN region strings against a fixed list of available regions. A region is
 * either a two-letter country code or that code followed by an underscore and a city; the first
 * two characters are treated as the country. Normalization for statistics always cuts longer
 * regions to the country code, while normalization for availability keeps the region if listed and
 * falls back to its country code only when that code is listed. Lookups are exact, case-sensitive
 * string matches.
 */
namespace NorveVia.UI.Core.Vpn;

public static class VpnRegionUtilities
{
    public static bool IsRegionAvailable(this string region)
    {
        return IsRegionAvailable(region, AvailableRegions);
    }

    /// <summary>
    /// Matches the whole string with default string equality, so 'AE' or 'ae_dubai' is not found.
    /// </summary>
    public static bool IsRegionAvailable(string region, string[] availableRegions)
    {
        return availableRegions.Contains(region);
    }

    public static string NormalizeRegionForStatistics(string region)
    {
        // Anything longer than two characters is cut to its first two, listed or not: 'ae_Dubai'
        // gives 'ae', 'xx_Town' gives 'xx'; null, empty and strings of up to two characters come
        // back unchanged.
        return string.IsNullOrEmpty(region) || region.Length <= IsoLocationLength ? region : GetLocation(region);
    }

    /// <summary>
    ///     Токены с данными о регионе (location) могут содержать более детальную информацию, чем сервер:
    ///     Например сервер знает о "ae_Dubai", но для старых токенов будет находить только "ae".
    ///     Эта функция полезна, когда важен не конкретный город, а лишь страна.
    /// </summary>
    public static string NormalizeRegionForAvailability(this string region)
    {
        return NormalizeRegionForAvailability(region, AvailableRegions);
    }

    /// <summary>
    ///     Токены с данными о регионе (location) могут содержать более детальную информацию, чем сервер:
    ///     Например сервер знает о "ae_Dubai", но для старых токенов будет находить только "ae".
    ///     Эта функция полезна, когда важен не конкретный город, а лишь страна.
    /// </summary>
    public static string NormalizeRegionForAvailability(string region, string[] availableRegions)
    {
        // A listed region, including a full 'country_City' entry, is returned as is; null or empty
        // returns here, so GetLocation never sees it.
        if (string.IsNullOrEmpty(region) || IsRegionAvailable(region, availableRegions)) return region;
        var location = GetLocation(region);
        // 'ae_Abu_Dhabi' is not listed, but 'ae' is, so 'ae' is returned; 'zz_Town' keeps its full
        // value because 'zz' is not listed. A region shorter than two characters that is not
        // listed reaches GetLocation, which needs at least two.
        return IsLocationAvailable(location, availableRegions) ? location : region;
    }

    public static string GetCountryCode(string region)
    {
        // Takes the first two characters without checking the list; the region must have at least
        // two characters.
        return GetLocation(region);
    }

    private static bool IsLocationAvailable(string location, string[] availableRegions)
    {
        // GetLocation always yields two characters, so this holds for every location passed in
        // from NormalizeRegionForAvailability.
        Guard.Argument(location.Length == IsoLocationLength,
            "expected location in ISO 3166-1 alpha 2 codes which consist of 2 characters",
            "location.Length == 2");
        return availableRegions.Contains(location);
    }

    private static string GetLocation(string region)
    {
        // Range slice; throws for a string shorter than two characters.
        return region[..IsoLocationLength];
    }

    /// <summary>
    /// Length of an ISO 3166-1 alpha-2 country code.
    /// </summary>
    private const int IsoLocationLength = 2;

    /// <summary>
    /// Mixes bare country codes with 'code_City' entries; a city entry is only found by exact
    /// match, and NormalizeRegionForAvailability can fall back to a bare code only when that code
    /// is in this list. The overloads without an explicit list read this array.
    /// </summary>
    public static readonly string[] AvailableRegions =
    {
        "ad", "ad_Andorra_la_Vella", "ae", "ae_Dubai", "am", "am_Yerevan", "am_Gyumri", "am_Vanadzor", "ar",
        "ar_Buenos_Aires",
        "at", "at_Vienna", "au", "au_Sydney", "au_Perth", "au_Adelaide", "au_Brisbane", "au_Melbourne", "az",
        "az_Baku",
        "ba", "ba_Sarajevo", "bd", "bd_Dhaka", "bd_Chittagong", "bd_Khulna", "be", "be_Brussels", "bg", "bg_Sofia",
        "bn",
        "bn_Bandar_Seri_Begawan", "br", "br_Sao_Paulo", "bs", "bs_Nassau", "bs_Freeport", "bt", "bt_Thimphu", "by",
        "by_Minsk",
        "bz", "bz_Belize_City", "ca", "ca_Montreal", "ca_Toronto", "ca_Vancouver", "ca_Quebec", "ch", "ch_Zurich",
        "ch_Lugano",
        "ch_Bellinzona", "cl", "cl_Santiago", "cn", "cn_Shanghai", "co", "co_Bogota", "co_Medellin", "co_Cali",
        "co_Barranquilla",
        "cr", "cr_San_Jose", "cr_Alajuela", "cy", "cy_Nicosia", "cz", "cz_Prague", "de", "de_Frankfurt_am_Main",
        "de_Berlin",
        "de_Munich", "de_Nuremberg", "dk", "dk_Copenhagen", "dz", "dz_Algiers", "dz_Oran", "dz_Constantine", "ec",
        "ec_Quito",
        "ec_Guayaquil", "ee", "ee_Tallinn", "eg", "eg_Cairo", "es", "es_Madrid", "es_Barcelona", "es_Valencia",
        "fi", "fi_Helsinki", "fi_Espoo", "fr", "fr_Paris", "fr_Marseille", "fr_Bordeaux", "gb", "gb_London",
        "gb_Manchester",
        "gb_Glasgow", "gb_Coventry", "ge", "ge_Tbilisi", "gr", "gr_Athens", "gr_Thessaloniki", "gt",
        "gt_Guatemala_City",
        "gt_Mixco", "gt_Villa_Nueva", "hk", "hk_Central", "hr", "hr_Zagreb", "hr_Korcula", "hu", "hu_Budapest",
        "id",
        "id_Jakarta", "ie", "ie_Dublin", "il", "il_Tel_Aviv", "im", "im_Douglas", "in", "in_Bengaluru",
        "in_Mumbai",
        "in_Nagpur", "in_Chennai", "in_Indore", "is", "is_Keflavik", "is_Reykjavik", "it", "it_Milan", "it_Rome",
        "jp",
        "jp_Tokyo", "kg", "kg_Bishkek", "kh", "kh_Phnom_Penh", "kr", "kr_Seoul", "kz", "kz_Almaty", "kz_Astana",
        "kz_Shymkent", "kz_Karaganda", "la", "la_Vientiane", "li", "li_Vaduz", "lk", "lk_Colombo", "lt",
        "lt_Vilnius",
        "lt_Siauliai", "lu", "lu_Luxembourg", "lv", "lv_Riga", "mc", "mc_Monaco", "mc_Monte_Carlo", "md",
        "md_Chisinau",
        "me", "me_Podgorica", "me_Niksic", "mt", "mt_Valletta", "mt_Saint_Pauls_Bay", "mx", "mx_Mexico_City",
        "my",
        "my_Johor_Bahru", "my_Kuala_Lumpur", "nl", "nl_Amsterdam", "no", "no_Oslo", "np", "np_Kathmandu",
        "np_Pokhara",
        "nz", "nz_Auckland", "pa", "pa_Panama_City", "pa_San_Miguelito", "pe", "pe_Lima", "pe_Arequipa",
        "pe_Trujillo",
        "pe_Chiclayo", "ph", "ph_Manila", "pk", "pk_Karachi", "pk_Lahore", "pl", "pl_Warsaw", "pl_Gdansk", "pt",
        "pt_Lisbon", "pt_Porto", "ro", "ro_Bucharest", "rs", "rs_Belgrade", "ru", "ru_Moscow", "ru_Novosibirsk",
        "se",
        "se_Stockholm", "sg", "sg_Singapore", "si", "si_Ljubljana", "sk", "sk_Bratislava", "th", "th_Bangkok",
        "tr",
        "tr_Istanbul", "tw", "u1", "u2", "u3", "u4", "u5", "ua", "ua_Kyiv", "ua_Odesa", "us", "us_Atlanta",
        "us_Charlotte",
        "us_Chicago", "us_Dallas", "us_Denver", "us_Houston", "us_Los_Angeles", "us_Miami", "us_New_York",
        "us_Newark",
        "us_Phoenix", "us_Portland", "us_San_Jose", "us_Seattle", "us_Washington", "us_Ashburn", "us_Buffalo",
        "us_Manassas", "us_Saint_Louis", "us_Salt_Lake_City", "us_San_Francisco", "us_Detroit", "us_Orlando",
        "us_Latham",
        "us_Tampa", "us_Las_Vegas", "us_Bend", "us_Kansas_City", "us_Boston", "us_Columbus", "us_Indianapolis",
        "us_Philadelphia", "uy", "uy_Montevideo", "ve", "ve_Caracas", "vn", "vn_Hanoi", "za", "za_Johannesburg",
        "cn_Beijing", "gb_Maidenhead", "al", "al_Tirana", "ao", "ao_Benguela", "aw", "aw_Oranjestad", "bh", "bh_Manama",
        "bb", "bb_Bridgetown", "bm", "bm_Hamilton", "bo", "bo_Sucre", "vg", "vg_Road_Town", "ke", "ke_Mombasa", "ng",
        "ng_Lagos", "om", "om_Salalah", "pr", "pr_San_Juan", "af", "af_Kabul", "ky", "ky_George_Town"
    };
}
