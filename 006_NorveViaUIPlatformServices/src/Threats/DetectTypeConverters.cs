/*
 * Maps a native Threat's raw type and danger fields onto DetectType, adjusting only the Malware
 * case by danger level; GetDetectType casts both fields and delegates to CorrectDetectType.
 */
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.Platform.NativeInterop.Enums.Avengine;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Services.Threats
{
    public static class  DetectTypeConverters
    {
        public static DetectType GetDetectType(this Threat threat)
        {
            Guard.ArgumentIsNotNull(threat);
            return CorrectDetectType((DetectType) threat.ThreatType, (DetectDanger) threat.DangerLevel);
        }

        public static DetectType CorrectDetectType(DetectType detectType, DetectDanger detectDanger)
        {
            switch(detectType)
            {
                case DetectType.Malware:
                    // Malware with DetectDangerHigh stays Malware; Malware with any other danger
                    // level becomes MalwareMediumDanger.
                    return detectDanger!= DetectDanger.DetectDangerHigh? DetectType.MalwareMediumDanger : detectType;
                default:
                    return detectType;
            }
        }
    }

}
