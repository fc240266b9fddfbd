/*
 * Single uint category numbers for a web site, not bits. Every value is explicit and the range has
 * gaps, so a number read from native code may match no member.
 */
namespace NorveVia.Platform.NativeInterop.Enums.ParentalControl;

// ReSharper disable InconsistentNaming
public enum WebsiteCategory : uint
{
    // we get this value if we don't know about any categories for website
    Unknown = 0,

    Porno = 1,
    IllegalSoftware = 2,
    Drugs = 3,
    Violence = 4,
    Uncensored = 5,
    Weapons = 6,
    Gambling = 7,
    ChatForum = 8,
    WebMail = 9,
    OnlineShops = 10,
    SocialNets = 11,
    JobSites = 12,
    Proxy = 13,
    CreditCards = 14,
    CasualGames = 15,
    PaymentSystems = 16,
    Banks = 17,
    Discrimination = 18,
    /// <summary>
    /// 19 is unused; the next gaps are 23 to 26 and 29 to 33.
    /// </summary>
    OnlineShopWithOwnPaymentSystem = 20,
    PoliceDecision = 21,
    SoftwareAudioVideo = 22,
    GamblingLotteriesSweepstakes = 27,
    InternetCommunicationMedia = 28,
    ECommerce = 34,
    ComputerGames = 35,
    News = 37,
    /// <summary>
    /// Religions (36) sits after News (37), and SexuallyExplicit (99) after Sexuality (100); the
    /// values are explicit, so the order in the list does not change them.
    /// </summary>
    Religions = 36,
    PornoAndErotic = 38,
    Nudism = 39,
    Lingerie = 40,
    SexEducation = 41,
    EighteenPlusDating = 42,
    LGBT = 43,
    SexShops = 44,
    Sexuality = 100,
    SexuallyExplicit = 99,
    GenerativeAITools = 203,
}
