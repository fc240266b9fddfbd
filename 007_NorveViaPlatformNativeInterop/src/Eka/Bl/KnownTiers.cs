using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Several names are aliases for the same id: Free and FreeTier are 230, Basic is Tier0 at 232,
    /// Standard is Tier1 at 234, Plus is Tier2 at 236, and Premium is Tier3 at 290.
    /// </summary>
    public enum KnownTiers : uint
    {
        Unknown = 0,
        /// <summary>
        /// Because of the aliases, Enum.ToString on these values may return either name.
        /// </summary>
        Free    = 230,
        FreeTier    = 230,                      /**< Free Tier */
        Tier0   = 232,
        Tier1   = 234,
        Tier2   = 236,
        TierKAV = 252,                          /**< New TierID for KAV product   */
        TierKIS = 254,                          /**< New TierID for KIS product   */
        TierKFA = 256,                          /**< New TierID for KFA product   */
        TierKSCPersonal = 258,                  /**< New TierID for KSC Personal  */
        TierKSCFamily = 260,                    /**< New TierID for KSC Family     */
        TierKSCFree = 262,                      /**< New TierID for KSC Free       */
        TierKTS = 264,                          /**< New TierID for KTS product    */
        Tier3  = 290,                           /**< New TierID for Premium        */
        Premium = 290,
        Basic = 232,
        Standard = 234,
        Plus = 236,
        ZENNONIX = 300,                             /**< New TierID for ZENNONIX product   */
        // The tier the feature availability provider replaces with the promotable tier; no value anywhere: the next free value.
        LickeyCommon = 301,
    }
}
