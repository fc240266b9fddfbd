using NorveVia.Platform.NativeInterop.Attributes;

namespace NorveVia.Platform.NativeInterop.Enums.Hips
{
   // FLAG ENUM HipsSettingsFlags
   [System.Flags]
   public enum HipsSettingsFlags : uint
   {
      // No Use Sure Detect
      NotUseSureDetect = 1,
      // No Use Partial Detect
      NotUsePartialDetect = 2,
      // No Use Heuristic Detect
      NotUseHeurDetect = 4,
      // No Use Probably Detect
      NotUseProbablyDetect = 8,
      // Do not use KSN to evaluate new applications
      NotUseKSNForNewApp = 16,
      // Do not trust signed applications
      NotTrustSigForNewApp = 32,
      // Do not use local rating to evaluate new applications
      NotUseRatingForNewApp = 64,
      // Do not automatically erase from HIPS DB obsolete applications
      NotUseAutoDeleteOldApp = 128,
      // Do not update unknown applications in local rating database from KSN
      NotUpdateUnknownAppFromKSN = 256,
      /// <summary>
      /// 784 is 512 + 256 + 16. It sets NotUseKSNForNewApp and NotUpdateUnknownAppFromKSN, plus bit
      /// 512, which has no name of its own.
      /// </summary>
      NotUseKSN = 784,
      /// <summary>
      /// This value is zero, so HasFlag(HsssAllow) is always true, and it is only reachable by
      /// equality.
      /// </summary>
      HsssAllow = 0,
      /// <summary>
      /// This uses the same bit as NotUsePartialDetect, so the two cannot be told apart in a value.
      /// </summary>
      HsssApp = 2,
      /// <summary>
      /// Bit 2048 is separate from every other named flag.
      /// </summary>
      DetectOnlyAvCheck = 2048
   }
}
