/*
 * Names controller models as uint values 0 to 18; PlcNone is 0 and the default, and each model
 * keeps a fixed number.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.PlcChecker
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum PlcTypes : uint
    {
        PlcNone = 0,
        PlcSiemensS7300 = 1,
        PlcSiemensS7400 = 2,
        PlcSchneiderMomentumIec = 3,
        PlcSchneiderModiconM340 = 4,
        PlcSchneiderModiconM580 = 5,
        PlcMitsubishiSystemQ = 6,
        /// <summary>
        /// PlcTest sits at 7 among real models, so a range check cannot separate the test type from
        /// the others.
        /// </summary>
        PlcTest = 7,
        PlcSiemensS7400H = 8,
        PlcCodesysV3 = 9,
        PlcOWENPlc210 = 10,
        PlcFastwelCPM72301 = 11,
        PlcProsoftRegulR500 = 12,
        PlcSiemensS71500 = 13,
        PlcSiemensS71200 = 14,
        PlcSiprotec4 = 15,
        PlcEmersonDeltaV = 16,
        PlcAllenBradleyControlLogix = 17,
        PlcTrei = 18,
    }
    #endregion
}
