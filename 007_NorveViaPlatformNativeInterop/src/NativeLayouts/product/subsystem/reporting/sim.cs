// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product.subsystem.reporting.sim
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimAggregationEndReport
    {
        internal global::datetime_t m_LastAggregatedEventTime;
        internal global::datetime_t m_AggregationStartTime;
        internal long m_ModificationsCount;
        internal long m_ObjectName;
        internal long m_RuleName;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimAggregationStartReport
    {
        internal long m_ObjectName;
        internal int m_AggregationType;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimAggregationStartedForBlockedOperationsReport
    {
        internal long m_ObjectName;
        internal int m_AggregationType;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimAppearedInScopeChangedEvent
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimAuditModeOperationReport
    {
        internal long m_NewRegistryKeyName;
        internal long m_NewFileName;
        internal global::product.subsystem.reporting.sim.SimAuditModeOperationReport.m_User_t m_User;
        internal long m_ProcessName;
        internal long m_RegistryValueName;
        internal long m_RegistryKeyName;
        internal long m_FileName;
        internal long m_RuleName;
        internal long m_RuleId;
        [StructLayout(LayoutKind.Sequential)]
        public unsafe partial struct m_User_t
        {
            internal long m_Count;
        }
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimCreateSnapshotProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimDeviceChangedReport
    {
        internal long m_DeviceName;
        internal int m_DeviceType;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimDisappearedFromScopeChangedEvent
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimFileChangeBlockedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimFileChangedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimKscEventsLimitReachedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimNotFoundObjectsReport
    {
        internal long m_NotFoundObjects;
        internal long m_RuleName;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimOnAccessProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimOnDemandProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimOperationNotBlockedForTrustedUserReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimOperationNotBlockedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimProcessingErrorReport
    {
        internal int m_ErrorCode;
        internal long m_Path;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimRegistryChangeBlockedReport
    {
        internal long m_NewRegistryKeyName;
        internal global::product.subsystem.reporting.sim.SimRegistryChangeBlockedReport.m_User_t m_User;
        internal long m_ProcessName;
        internal long m_RegistryValueName;
        internal long m_RegistryKeyName;
        internal long m_RuleName;
        internal long m_RuleId;
        [StructLayout(LayoutKind.Sequential)]
        public unsafe partial struct m_User_t
        {
            internal long m_Count;
        }
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimRegistryChangedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimResetStatusProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimScopeChangedEvent
    {
        internal long m_AffectedIncludes;
        internal long m_RuleName;
        internal long m_RuleId;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimSnapshotCreatedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimSnapshotUpdatedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimTrustedUserOperationReport
    {
        internal long m_NewRegistryKeyName;
        internal long m_NewFileName;
        internal global::product.subsystem.reporting.sim.SimTrustedUserOperationReport.m_User_t m_User;
        internal long m_ProcessName;
        internal long m_RegistryValueName;
        internal long m_RegistryKeyName;
        internal long m_FileName;
        internal long m_RuleName;
        internal long m_RuleId;
        [StructLayout(LayoutKind.Sequential)]
        public unsafe partial struct m_User_t
        {
            internal long m_Count;
        }
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimUnresolvedUserNameReport
    {
    }
}
