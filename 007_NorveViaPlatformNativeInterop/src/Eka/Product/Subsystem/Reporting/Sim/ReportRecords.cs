/*
 * Wraps six reports as direct ReportRecord subclasses, each with a typed native-pointer accessor
 * and a field-by-field Equals. Every Equals first rejects null and other classes, then calls
 * ReportRecord.Equals, then compares the class's own properties in a fixed order. It returns false
 * at the first difference. The fields are aggregation type and object name for the start report,
 * the names, modification count and two times for the end report, counts for the snapshot reports,
 * and Login for the unresolved-name report. SimKscEventsLimitReachedReport has no data of its own,
 * and both objects stay reachable until the result is returned.
 */
#nullable disable

using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim;

[NativeStructInfo(Id = 3384350171)]
public partial class SimAggregationStartReport : ReportRecord, IUnknownStruct
{
    /// <summary>
    /// Casts GetNativeValue's result to the native SimAggregationStartReport pointer without any
    /// run-time type check.
    /// </summary>
    unsafe internal global::product.subsystem.reporting.sim.SimAggregationStartReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.sim.SimAggregationStartReport*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        var other = obj as SimAggregationStartReport;
        if (other == null)
        {
            return false;
        }
        
        var result = false;
        // Checks ReportRecord's data and AggregationType first, then ObjectName. Example: equal
        // types with different object names pass this line and fail the one below, so the result
        // stays false.
        if (base.Equals(other) && AggregationType == other.AggregationType)
        {
            var otherObjectName = other.ObjectName;
            if (ObjectName == otherObjectName)
            {
                result = true;
            }
        }

        // Keeps both objects reachable until the comparison is complete, so neither can be
        // collected while it runs.
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}



[NativeStructInfo(Id = 87793430)]
public partial class SimAggregationEndReport : ReportRecord, IUnknownStruct
{
    unsafe internal global::product.subsystem.reporting.sim.SimAggregationEndReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.sim.SimAggregationEndReport*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        var other = obj as SimAggregationEndReport;
        if (other == null)
        {
            return false;
        }
        
        var result = false;
        // Four more levels nest below ReportRecord's check: RuleName, then ObjectName with
        // ModificationsCount, then AggregationStartTime, then LastAggregatedEventTime. The result
        // turns true only when every level passes. Example: reports that differ only in
        // LastAggregatedEventTime pass every earlier level and fail the last, so false is
        // returned.
        if (base.Equals(other))
        {
            var otherRuleName = other.RuleName;
            if (RuleName == otherRuleName)
            {
                var otherObjectName = other.ObjectName;
                // Because of &&, ModificationsCount is read only after ObjectName has matched.
                if (ObjectName == otherObjectName && ModificationsCount == other.ModificationsCount)
                {
                    var otherAggregationStartTime = other.AggregationStartTime;
                    // The times are compared with ==, so both values must be equal exactly as
                    // stored for the reports to match.
                    if (AggregationStartTime == otherAggregationStartTime)
                    {
                        var otherLastAggregatedEventTime = other.LastAggregatedEventTime;
                        if (LastAggregatedEventTime == otherLastAggregatedEventTime)
                        {
                            result = true;
                        }
                    }
                }
            }
        }

        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}



[NativeStructInfo(Id = 3598997780)]
public partial class SimSnapshotCreatedReport : ReportRecord, IUnknownStruct
{
    unsafe internal global::product.subsystem.reporting.sim.SimSnapshotCreatedReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.sim.SimSnapshotCreatedReport*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        var other = obj as SimSnapshotCreatedReport;
        if (other == null)
        {
            return false;
        }
        
        var result = false;
        // A snapshot-created report matches only if its base data and CreatedCount are equal. For
        // example, a CreatedCount of 4 against 5 gives false.
        if (base.Equals(other) && CreatedCount == other.CreatedCount)
        {
            result = true;
        }

        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}



[NativeStructInfo(Id = 4023607628)]
public partial class SimSnapshotUpdatedReport : ReportRecord, IUnknownStruct
{
    unsafe internal global::product.subsystem.reporting.sim.SimSnapshotUpdatedReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.sim.SimSnapshotUpdatedReport*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        var other = obj as SimSnapshotUpdatedReport;
        if (other == null)
        {
            return false;
        }
        
        var result = false;
        // All three counts must match in addition to ReportRecord's check. Example: created 3,
        // deleted 1, changed 2 against 3, 1, 5 fails on ChangedCount, and evaluation stops at the
        // first unequal count.
        if (base.Equals(other) && CreatedCount == other.CreatedCount && DeletedCount == other.DeletedCount && ChangedCount == other.ChangedCount)
        {
            result = true;
        }

        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}



[NativeStructInfo(Id = 4287940296)]
public partial class SimUnresolvedUserNameReport : ReportRecord, IUnknownStruct
{
    unsafe internal global::product.subsystem.reporting.sim.SimUnresolvedUserNameReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.sim.SimUnresolvedUserNameReport*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        var other = obj as SimUnresolvedUserNameReport;
        if (other == null)
        {
            return false;
        }
        
        var result = false;
        // Login is compared with == only after ReportRecord's data has matched.
        if (base.Equals(other))
        {
            var otherLogin = other.Login;
            if (Login == otherLogin)
            {
                result = true;
            }
        }

        // Holds this and obj reachable to the end, so neither can be collected during the
        // comparison.
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}



/// <summary>
/// Not partial and has no fields of its own, so the type check and ReportRecord.Equals alone decide
/// equality.
/// </summary>
[NativeStructInfo(Id = 3295859736)]
public class SimKscEventsLimitReachedReport : ReportRecord, IUnknownStruct
{
    unsafe internal global::product.subsystem.reporting.sim.SimKscEventsLimitReachedReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.sim.SimKscEventsLimitReachedReport*)GetNativeValue();
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        var other = obj as SimKscEventsLimitReachedReport;
        if (other == null)
        {
            return false;
        }
        
        // The result is ReportRecord's verdict, reached only after the argument has passed the
        // type check above.
        var result = base.Equals(other);
        
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}
