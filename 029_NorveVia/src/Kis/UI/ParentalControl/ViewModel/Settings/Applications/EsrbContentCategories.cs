/*
 * ESRB content descriptors as uint values. Each value is 1U times a consecutive number, so the
 * thirty members run one apart from 256 (AlcoholReference) to 285 (ViolentReferences), in
 * alphabetical order by name.
 */
namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications
{
  public enum EsrbContentCategories : uint
  {
    /// <summary>
    /// These values do not overlap the rating values (3 to 18) or the PEGI content values (512 to
    /// 519), so raw uint values stay distinct across these enums.
    /// </summary>
    AlcoholReference = 1U * 256,
    AnimatedBlood = 1U * 257,
    Blood = 1U * 258,
    BloodAndGore = 1U * 259,
    CartoonViolence = 1U * 260,
    ComicMischief = 1U * 261,
    CrudeHumor = 1U * 262,
    DrugReference = 1U * 263,
    FantasyViolence = 1U * 264,
    IntenseViolence = 1U * 265,
    Language = 1U * 266,
    Lyrics = 1U * 267,
    MatureHumor = 1U * 268,
    Nudity = 1U * 269,
    PartialNudity = 1U * 270,
    RealGambling = 1U * 271,
    SexualContent = 1U * 272,
    SexualThemes = 1U * 273,
    SexualViolence = 1U * 274,
    SimulatedGambling = 1U * 275,
    StrongLanguage = 1U * 276,
    StrongLyrics = 1U * 277,
    StrongSexualContent = 1U * 278,
    SuggestiveThemes = 1U * 279,
    TobaccoReference = 1U * 280,
    UseOfAlcohol = 1U * 281,
    UseOfDrugs = 1U * 282,
    UseOfTobacco = 1U * 283,
    Violence = 1U * 284,
    ViolentReferences = 1U * 285
  }
}
