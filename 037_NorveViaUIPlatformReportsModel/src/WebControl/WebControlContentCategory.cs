namespace NorveVia.UI.Platform.Reports.Model.WebControl
{
  /// <summary>
  /// Every value is explicit and the numbers have gaps, for example 2, 7 and 15 to 20 are unused.
  /// Since a number may match no member, code that casts raw values here should expect unnamed
  /// results. New categories need their own explicit numbers, not the next free position. The hex
  /// comments repeat the decimal values, for example 0x4B is 75.
  /// </summary>
  public enum WebControlContentCategory
  {
    Other = 0,
    AdultContent = 1,
    AlcoholTobaccoNarcotics = 3,
    Violence = 4,
    Profanity = 5,
    Weapons = 6,
    ChatForum = 8,
    WebMail = 9,
    OnlineShops = 10, // 0x0000000A
    SocialNets = 11, // 0x0000000B
    Recruitment = 12, // 0x0000000C
    HttpQueryRedirection = 13, // 0x0000000D
    CreditCards = 14, // 0x0000000E
    LegislationJP = 21, // 0x00000015
    SoftwareAudioVideo = 22, // 0x00000016
    GamblingLotteriesSweepstakes = 27, // 0x0000001B
    InternetCommunicationMedia = 28, // 0x0000001C
    CryptoCurrencyAndMining = 32, // 0x00000020
    LegislationBE = 33, // 0x00000021
    ECommerce = 34, // 0x00000022
    ComputerGames = 35, // 0x00000023
    Religions = 36, // 0x00000024
    News = 37, // 0x00000025
    Torrents = 54, // 0x00000036
    FileSharing = 55, // 0x00000037
    AudioAndVideo = 56, // 0x00000038
    Ads = 60, // 0x0000003C
    BankSite = 61, // 0x0000003D
    RentRealEstateServices = 62, // 0x0000003E
    SelfDamage = 65, // 0x00000041
    Blogs = 66, // 0x00000042
    DatingSites = 67, // 0x00000043
    Education = 68, // 0x00000044
    SchoolsUniversities = 69, // 0x00000045
    BooksAndWriting = 70, // 0x00000046
    EducationPortalsKnowledgeBases = 71, // 0x00000047
    HobbyAndEntertainment = 72, // 0x00000048
    FishingHunting = 73, // 0x00000049
    TravelTrips = 74, // 0x0000004A
    TVAndRadio = 75, // 0x0000004B
    PetsAnimals = 76, // 0x0000004C
    Humor = 77, // 0x0000004D
    Music = 78, // 0x0000004E
    HealthAndBeauty = 79, // 0x0000004F
    SportAndSportGames = 80, // 0x00000050
    Health = 81, // 0x00000051
    FashionStyle = 82, // 0x00000052
    MedicalPharmacy = 83, // 0x00000053
    Lotteries = 84, // 0x00000054
    CasinoCardGames = 85, // 0x00000055
    Betting = 86, // 0x00000056
    HateAndDiscrimination = 87, // 0x00000057
    ExtremismRacism = 88, // 0x00000058
    Miscellaneous = 89, // 0x00000059
    Anorexia = 90, // 0x0000005A
    Abortion = 91, // 0x0000005B
    KidsInternet = 92, // 0x0000005C
    InternetServices = 93, // 0x0000005D
    LegislationRF = 94, // 0x0000005E
    FederalLaw436RF = 95, // 0x0000005F
    FederalListOfExtremistsMatRF = 96, // 0x00000060
    RoskomnadzorListRF = 97, // 0x00000061
    LegislationGlobal = 98, // 0x00000062
    /// <summary>
    /// This value and Banners stand far above the contiguous range that ends at 98.
    /// </summary>
    GenerativeAITools = 203, // 0x000000CB
    Banners = 512, // 0x00000200
  }
}
