/*
 * Defines the uint-backed product states that the reporting subsystem uses to flag conditions
 * needing the user's attention.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

/// <summary><para>Состояния подсистемы Reporting, используемые для привлечения внимания пользователя.</para>
/// <para>Сопоставлено с PRODUCT_STATES_FOR_USER_NOTIFICATION (imports/avp_types.idl).</para>
/// </summary>
public enum ProductState : uint
{
    /// <summary>
    /// Only None is pinned, so each later member is the previous value plus one: ProductNotAutoRun
    /// is 1 and HighRiskTasksDisabled is 21. Inserting or reordering a member shifts every value
    /// after it.
    /// </summary>
    None = 0,
    ProductNotAutoRun,
    SelfDefense,
    NewsUnread,
    TasksMalfunction,
    FirewallBlockAll,
    ProtectionSafeMode,
    BasesOld,
    BasesVeryOld,
    UpdateNotAuto,
    UpdateNeedReboot,
    BasesCorrupted,
    SomeBasesNeedUpdate,
    ActiveThreatsNeedReboot,
    ThreatsRiskwareUntreated,
    ThreatsSuspiciousUntreated,
    ThreatsAdwareUntreated,
    ThreatsPackedUntreated,
    ProtectionNotRunning,
    ProtectionDisabled,
    ThreatsMalwareUntreated,
    HighRiskTasksDisabled,
}
