/*
 * Features a Tfu window can present. None of the values has an explicit number, so each value's
 * integer is its position in the list. Inserting or reordering entries shifts the numbers of every
 * later entry, which matters wherever those numbers are stored or compared.
 */
namespace NorveVia.Kis.UI.Agreements.Tfu.Window.Services;

public enum TfuFeature
{
  NewInterface,
  AwardWinning,
  AlertsAndManagement,
  PerfTools,
  PrivacyProtection,
  MoreSecurityFeatures,
  OtherEnhancements,
  GenericEnhancements,
  WebCamAndMicControlEnhancement,
  BackupInterfaceRefining,
  SalesPitches,
  TextScaleSupport,
  PrivacyCleanerScheduleSupport,
  GameDndModesManualActivation,
  DlcItcImprovements,
  MoreSecureBrowser,
  ProtectionScore,
  DraftBackupTasks,
  PerformanceImprovements,
  VulnerabilityPatches,
  SafeMoneyImprovements,
  SecureTrafficDecryptionOptimization,
  ManualScanResilienceToPcSleepMode,
  FakeShopsDetectionUpgrade,
  OperaBrowserSupport,
  DntImprovement,
  WebCamAndMicControlEnhancement2,
  BlobFishingDetection,
  AntiFingerprinting,
  OverviewAIUsage,
  AiScamProtection,
  SharingLicenseBetter,
  PerformanceImprovementsPart2,
  ProductsIntegration,
  AntiTheft,
  AntiTheftPart2,
  FileStorageZALSALIO
}
