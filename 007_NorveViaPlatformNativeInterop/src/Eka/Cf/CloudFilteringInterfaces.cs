namespace NorveVia.Platform.NativeInterop.Eka.Cf {
  using System;
  using Details;
  using UI.Framework.Eka.NativeServices;

  /// <summary>
  /// Gets primary domain and its position in url.
  /// </summary>
  [Interface(Id = 0x1ECCEE96)]
  public interface IPrimaryDomainGetter : IUnknownInterface {
    /// <summary>
    /// Gets primary domain part of url.
    /// </summary>
    /// <param name="url">Url to parse. Must not be NULL, must start from http:// or https://</param>
    /// <param name="primaryDomain">String containing primary domain.</param>
    /// <returns>Returns ResultCode.sOk as result on successful execution</returns>
    ResultCode GetPrimaryDomain(string url, out string primaryDomain);
  }
}

namespace NorveVia.Platform.NativeInterop.Eka.Cf.Engines {
  /// <summary>
  /// Content categories.
  /// </summary>
  public enum ContentCategory : uint {
    /// <summary>
    /// Other category.
    /// </summary>
    Other = 0x0,

    /// <summary>
    /// Porno category.
    /// </summary>
    Porno = 0x1,

    /// <summary>
    /// IllegalSoftware category.
    /// </summary>
    IllegalSoftware = 0x2,

    /// <summary>
    /// Drugs category.
    /// </summary>
    Drugs = 0x3,

    /// <summary>
    /// Violence category.
    /// </summary>
    Violence = 0x4,

    /// <summary>
    /// Uncensored category.
    /// </summary>
    Uncensored = 0x5,

    /// <summary>
    /// Weapons category.
    /// </summary>
    Weapons = 0x6,

    /// <summary>
    /// Gambling category.
    /// </summary>
    Gambling = 0x7,

    /// <summary>
    /// ChatForum category.
    /// </summary>
    ChatForum = 0x8,

    /// <summary>
    /// WebMail category.
    /// </summary>
    WebMail = 0x9,

    /// <summary>
    /// OnlineShops category.
    /// </summary>
    OnlineShops = 0xA,

    /// <summary>
    /// SocialNets category.
    /// </summary>
    SocialNets = 0xB,

    /// <summary>
    /// JobSites category.
    /// </summary>
    JobSites = 0xC,

    /// <summary>
    /// AnonymousProxy category.
    /// </summary>
    AnonymousProxy = 0xD,

    /// <summary>
    /// CreditCards category.
    /// </summary>
    CreditCards = 0xE,

    /// <summary>
    /// CasualGames category.
    /// </summary>
    CasualGames = 0xF,

    /// <summary>
    /// PaymentSystems category.
    /// </summary>
    PaymentSystems = 0x10,

    /// <summary>
    /// Banks category.
    /// </summary>
    Banks = 0x11,

    /// <summary>
    /// Discrimination category.
    /// </summary>
    Discrimination = 0x12,

    /// <summary>
    /// Discontent category.
    /// </summary>
    Discontent = 0x13,

    /// <summary>
    /// OnlineShopWithOwnPaymentSystem category.
    /// </summary>
    OnlineShopWithOwnPaymentSystem = 0x14,

    /// <summary>
    /// PoliceDecision category.
    /// </summary>
    PoliceDecision = 0x15,

    /// <summary>
    /// SoftwareAudioVideo category.
    /// </summary>
    SoftwareAudioVideo = 0x16,

    /// <summary>
    /// FinanceEconomics category.
    /// </summary>
    FinanceEconomics = 0x17,

    /// <summary>
    /// Business category.
    /// </summary>
    Business = 0x18,

    /// <summary>
    /// ComputersElectronics category.
    /// </summary>
    ComputersElectronics = 0x19,

    /// <summary>
    /// InformationSecurity category.
    /// </summary>
    InformationSecurity = 0x1A,

    /// <summary>
    /// GamblingLotteriesSweepstakes category.
    /// </summary>
    GamblingLotteriesSweepstakes = 0x1B,

    /// <summary>
    /// InternetCommunicationMedia category.
    /// </summary>
    InternetCommunicationMedia = 0x1C,

    /// <summary>
    /// SpamSites category.
    /// </summary>
    SpamSites = 0x1D,

    /// <summary>
    /// Transportation category.
    /// </summary>
    Transportation = 0x1E,

    /// <summary>
    /// Arts category.
    /// </summary>
    Arts = 0x1F,

    /// <summary>
    /// CryptocurrencyAndMining category.
    /// </summary>
    CryptocurAndMining = 0x20,

    /// <summary>
    /// LegislationBE category.
    /// </summary>
    LegislationBE = 0x21,

    /// <summary>
    /// ECommerce category.
    /// </summary>
    ECommerce = 0x22,

    /// <summary>
    /// ComputerGames category.
    /// </summary>
    ComputerGames = 0x23,

    /// <summary>
    /// Religions category.
    /// </summary>
    Religions = 0x24,

    /// <summary>
    /// News category
    /// </summary>
    News = 0x25,

    /// <summary>
    /// PornoAndErotic category
    /// </summary>
    PornoAndErotic = 0x26,

    /// <summary>
    /// nudism category
    /// </summary>
    Nudism = 0x27,

    /// <summary>
    /// lingerie category
    /// </summary>
    Lingerie = 0x28,

    /// <summary>
    /// SexEducation category
    /// </summary>
    SexEducation = 0x29,

    /// <summary>
    /// EighteenPlusDating category
    /// </summary>
    EighteenPlusDating = 0x2A,

    /// <summary>
    /// LGBT category
    /// </summary>
    LGBT = 0x2B,

    /// <summary>
    /// sex shops category
    /// </summary>
    SexShops = 0x2C,

    /// <summary>
    /// Narcotics category
    /// </summary>
    Narcotics = 0x2D,

    /// <summary>
    /// Alcohol category
    /// </summary>
    Alcohol = 0x2E,

    /// <summary>
    /// Tobacco category
    /// </summary>
    Tobacco = 0x2F,

    /// <summary>
    /// CultureAndSociety category
    /// </summary>
    CultureAndSociety = 0x30,

    /// <summary>
    /// GovernmentPoliticsLaws category
    /// </summary>
    GovernmentPoliticsLaws = 0x31,

    /// <summary>
    /// HomeAndFamily category
    /// </summary>
    HomeAndFamily = 0x32,

    /// <summary>
    /// military category
    /// </summary>
    Military = 0x33,

    /// <summary>
    /// RestaurantsCafeFood category
    /// </summary>
    RestaurantsCafeFood = 0x34,

    /// <summary>
    /// AstrologyAndEsoterica category
    /// </summary>
    AstrologyAndEsoterica = 0x35,

    /// <summary>
    /// Torrents category
    /// </summary>
    Torrents = 0x36,

    /// <summary>
    /// FileSharing category
    /// </summary>
    FileSharing = 0x37,

    /// <summary>
    /// AudioAndVideo category
    /// </summary>
    AudioAndVideo = 0x38,

    /// <summary>
    /// InformationTechnologies category
    /// </summary>
    InformationTechnologies = 0x39,

    /// <summary>
    /// PNS category
    /// </summary>
    SearchEnginesAndServices = 0x3A,

    /// <summary>
    /// HostingAndDomains category
    /// </summary>
    HostingAndDomains = 0x3B,

    /// <summary>
    /// Ads category
    /// </summary>
    Ads = 0x3C,

    /// <summary>
    /// BankSites category
    /// </summary>
    BankSites = 0x3D,

    /// <summary>
    /// RentRealEstateServices category
    /// </summary>
    RentRealEstateServices = 0x3E,

    /// <summary>
    /// Phishing category
    /// </summary>
    Phishing = 0x3F,

    /// <summary>
    /// Malware category
    /// </summary>
    Malware = 0x40,

    /// <summary>
    /// SelfDamage category
    /// </summary>
    SelfDamage = 0x41,

    /// <summary>
    /// Blogs category
    /// </summary>
    Blogs = 0x42,

    /// <summary>
    /// DatingSites category
    /// </summary>
    DatingSites = 0x43,

    /// <summary>
    /// Education category
    /// </summary>
    Education = 0x44,

    /// <summary>
    /// SchoolsUniversities category
    /// </summary>
    SchoolsUniversities = 0x45,

    /// <summary>
    /// BooksAndWriting category
    /// </summary>
    BooksAndWriting = 0x46,

    /// <summary>
    /// EducationPortalsKnowledgeBases category
    /// </summary>
    EducationPortalsKnowledgeBases = 0x47,

    /// <summary>
    /// HobbyAndEntertainment category
    /// </summary>
    HobbyAndEntertainment = 0x48,

    /// <summary>
    /// FishingHunting category
    /// </summary>
    FishingHunting = 0x49,

    /// <summary>
    /// TravelTrips category
    /// </summary>
    TravelTrips = 0x4A,

    /// <summary>
    /// TVAndRadio category
    /// </summary>
    TVAndRadio = 0x4B,

    /// <summary>
    /// PetsAnimals category
    /// </summary>
    PetsAnimals = 0x4C,

    /// <summary>
    /// Humor category
    /// </summary>
    Humor = 0x4D,

    /// <summary>
    /// Music category
    /// </summary>
    Music = 0x4E,

    /// <summary>
    /// HealthAndBeauty category
    /// </summary>
    HealthAndBeauty = 0x4F,

    /// <summary>
    /// SportAndSportGames category
    /// </summary>
    SportAndSportGames = 0x50,

    /// <summary>
    /// Health category
    /// </summary>
    Health = 0x51,

    /// <summary>
    /// FashionStyle category
    /// </summary>
    FashionStyle = 0x52,

    /// <summary>
    /// MedicalPharmacy category
    /// </summary>
    MedicalPharmacy = 0x53,

    /// <summary>
    /// Lotteries category
    /// </summary>
    Lotteries = 0x54,

    /// <summary>
    /// CasinoCardGames category
    /// </summary>
    CasinoCardGames = 0x55,

    /// <summary>
    /// Betting category
    /// </summary>
    Betting = 0x56,

    /// <summary>
    /// HateAndDiscrimination category
    /// </summary>
    HateAndDiscrimination = 0x57,

    /// <summary>
    /// ExtremismRacism category
    /// </summary>
    ExtremismRacism = 0x58,

    /// <summary>
    /// Miscellaneous category
    /// </summary>
    Miscellaneous = 0x59,

    /// <summary>
    /// Anorexia category
    /// </summary>
    Anorexia = 0x5A,

    /// <summary>
    /// Abortion category
    /// </summary>
    Abortion = 0x5B,

    /// <summary>
    /// KidsInternet category
    /// </summary>
    KidsInternet = 0x5C,

    /// <summary>
    /// InternetServices category
    /// </summary>
    InternetServices = 0x5D,

    /// <summary>
    /// Legislation RF category (legacy)
    /// </summary>
    LegislationRF = 0x5E,

    /// <summary>
    /// Federal list № 436 RF category
    /// </summary>
    FederalLaw436RF = 0x5F,

    /// <summary>
    /// Federal list of extremist materials RF category
    /// </summary>
    FederalListOfExtremistsMatRF = 0x60,

    /// <summary>
    /// Roskomnadzor category
    /// </summary>
    RoskomnadzorListRF = 0x61,

    /// <summary>
    /// Legislation global category
    /// </summary>
    LegislationGlobal = 0x62,

    /// <summary>
    /// SexuallyExplicit category (legacy)
    /// </summary>
    SexuallyExplicit = 0x63,

    /// <summary>
    /// Sexuality category (legacy)
    /// </summary>
    Sexuality = 0x64,

    /// <summary>
    /// APT domain category
    /// </summary>
    AptDomain = 0x65,

    /// <summary>
    /// Apt sinkhole category
    /// </summary>
    AptSinkhole = 0x66,

    /// <summary>
    /// UFO research category (not a real category, just an indicator used to trigger real categories)
    /// </summary>
    UFOResearch = 0x6F,

    /// <summary>
    /// Full control scan additional content
    /// </summary>
    SCCAdditionalContent = 0x70,

    /// <summary>
    /// Registered adware
    /// </summary>
    UFOAdware = 0x71,

    /// <summary>
    /// Other possibly unwanted objects
    /// </summary>
    UFOOther = 0x72,

    /// <summary>
    /// Belongs to any of KLCA-set bad IP-sets.
    /// </summary>
    UFOMaliciousIP = 0x73,

    /// <summary>
    /// Additional content for full control scan
    /// </summary>
    SCCAdditionalContentUBI = 0x74,

    /// <summary>
    /// File verdicts from block via HashAdvisorAssetInfo -> HasAVDetect
    /// </summary>
    FOHasAVDetect = 0x75,

    /// <summary>
    /// Particular malware - it is a subject of scan which is more malicious than just Riskware.
    /// </summary>
    UFOHasParticularMalware = 0x76,

    /// <summary>
    /// Popular category
    /// </summary>
    Popular = 0x79,

    /// <summary>
    /// Tor category
    /// </summary>
    Tor = 0x7A,

    /// <summary>
    /// DynDNS category
    /// </summary>
    DynDNS = 0x7B,

    /// <summary>
    /// RAT node
    /// </summary>
    RATNode = 0x7C,

    /// <summary>
    /// DNS over https
    /// </summary>
    DNSOverHttps = 0x7E,

    /// <summary>
    /// Wargaming category
    /// </summary>
    Wargaming = 0x82,

    /// <summary>
    /// YellowWMUF category
    /// </summary>
    YellowWMUF = 0x88,

    /// <summary>
    /// WhiteList category
    /// </summary>
    KPSNWhiteList = 0x89,

    /// <summary>
    /// BlackList category
    /// </summary>
    KPSNBlackList = 0x8A,

    /// <summary>
    /// Hip phishing category
    /// </summary>
    ContainedPhishing = 0x8B,

    /// <summary>
    /// Hip malware category
    /// </summary>
    ContainedMalware = 0x8C,

    /// <summary>
    /// KPSN decode SSL
    /// </summary>
    KPSNDecodeSSL = 0x8D,

    /// <summary>
    /// Revoked phishing site category
    /// </summary>
    RevokedPhishing = 0x8E,

    /// <summary>
    /// Silent phishing site category
    /// </summary>
    SilentPhishing = 0x8F,

    /// <summary>
    /// Mdr filters category
    /// </summary>
    MDRFilters = 0x90,

    /// <summary>
    /// CryptoFraud category
    /// </summary>
    CryptoFraud = 0x91,

    /// <summary>
    /// Phishing ip category
    /// </summary>
    PhishingIP = 0x92,

    /// <summary>
    /// Malicious category
    /// </summary>
    Malicious = 0x93,

    /// <summary>
    /// Clean category
    /// </summary>
    Clean = 0x94,

    /// <summary>
    /// PirateSites category
    /// </summary>
    PirateSites = 0xC9,

    /// <summary>
    /// Geofencing category
    /// </summary>
    Geofencing = 0xCA, // 202

    /// <summary>
    /// GenerativeAITools category
    /// </summary>
    GenerativeAITools = 0xCB,

    /// <summary>
    /// Suspicious content by antiphishing technology
    /// </summary>
    SuspiciousOnlineStore = 0xCC, // 204

    /// <summary>
    /// List of suspicious online stores from CBRF
    /// </summary>
    SuspiciousOnlineStoreCBRF = 0xCD, // 205

    /// <summary>
    /// Streaming
    /// </summary>
    Streaming = 0xCE, // 206

    /// <summary>
    /// Podcasts
    /// </summary>
    Podcasts = 0xCF, // 207

    /// <summary>
    /// Industrial
    /// </summary>
    Industrial = 0xD0, // 208

    /// <summary>
    /// RenovationBuilding
    /// </summary>
    RenovationBuilding = 0xD1, // 209

    /// <summary>
    /// AnimeManga
    /// </summary>
    AnimeManga = 0xD2, // 210

    /// <summary>
    /// NGO
    /// </summary>
    NGO = 0xD3,

    /// <summary>
    /// InactiveParkedWebsites
    /// </summary>
    InactiveParkedWebsites = 0xD4,

    /// <summary>
    /// Test category 01.
    /// </summary>
    TestCategory01 = 0x100,

    /// <summary>
    /// Test category 02.
    /// </summary>
    TestCategory02 = 0x47C6,

    /// <summary>
    /// Test category 03.
    /// </summary>
    TestCategory03 = 0x80DCB,

    /// <summary>
    /// Test category 04.
    /// </summary>
    TestCategory04 = 0x8FABC7,

    /// <summary>
    /// Test category 05.
    /// </summary>
    TestCategory05 = 0x534C7C3,

    /// <summary>
    /// Test category 06.
    /// </summary>
    TestCategory06 = 0x1EA76817,

    /// <summary>
    /// Test category 07.
    /// </summary>
    TestCategory07 = 0x5235EBC9,

    /// <summary>
    /// Test category 08.
    /// </summary>
    TestCategory08 = 0x940E1892,

    /// <summary>
    /// Test category 09.
    /// </summary>
    TestCategory09 = 0xD831DAB4,

    /// <summary>
    /// Test category 10.
    /// </summary>
    TestCategory10 = 0xFFFFFFFF,
  }
}
