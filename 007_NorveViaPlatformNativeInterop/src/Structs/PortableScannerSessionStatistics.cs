// ReSharper disable RedundantUsingDirective
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Helpers;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// structure containing sessioin statistic for portable scanner task
    /// </summary>
    [NativeStructInfo(Id = 0xcb3e6be5u, Size = 344u)]
    public partial class PortableScannerSessionStatistics : TaskStatistics
    {
        /// <summary>
        /// ODS status. Values != ERR_OK should be considered as task failure.
        /// </summary>
        [Field(Index = 6u,Offset = 24u,ElemSize = 4u,Scope = UsageScope.Public)]
        public virtual uint OdsStatus { get => this.Holder.GetUInt32(24U); set => this.Holder.SetUInt32(value, 24U); }
        /// <summary>
        /// The ODSStatistics.
        /// </summary>
        [Field(Index = 7u,Offset = 32u,ElemSize = 208u,Scope = UsageScope.Public)]
        public virtual Id0xBF7E6000 OdsStatistics { get => this.Holder.GetStructPtr<Id0xBF7E6000>(32U); set => this.OdsStatistics.Assign(value); }
        /// <summary>
        /// Current object name.
        /// </summary>
        [Field(Index = 8u,Offset = 240u,ElemSize = 12u,Scope = UsageScope.Public,Flags =FieldFlags.RefCounted | FieldFlags.Array | FieldFlags.Out | FieldFlags.CStr)]
        public virtual string OdsCurrentObject { get => this.Holder.GetUtf8StringPtr(240U); set => this.Holder.SetUtf8Ptr(value, out var len, 240U); }
        /// <summary>
        /// Number of malicious objects found.
        /// </summary>
        [Field(Index = 9u,Offset = 252u,ElemSize = 4u,Scope = UsageScope.Public)]
        public virtual uint OdsThreatsDetected { get => this.Holder.GetUInt32(252U); set => this.Holder.SetUInt32(value, 252U); }
        /// <summary>
        /// The ODSThreatsUntreated.
        /// </summary>
        [Field(Index = 10u,Offset = 256u,ElemSize = 4u,Scope = UsageScope.Public)]
        public virtual uint OdsThreatsUntreated { get => this.Holder.GetUInt32(256U); set => this.Holder.SetUInt32(value, 256U); }
        /// <summary>
        /// OVAL status. Values != ERR_OK should be considered as task failure.
        /// </summary>
        [Field(Index = 11u,Offset = 260u,ElemSize = 4u,Scope = UsageScope.Public)]
        public virtual uint OvalStatus { get => this.Holder.GetUInt32(260U); set => this.Holder.SetUInt32(value, 260U); }
        /// <summary>
        /// Number of tasks in task report list.
        /// </summary>
        [Field(Index = 12u,Offset = 264u,ElemSize = 4u,Scope = UsageScope.Public)]
        public virtual uint OvalTasksCount { get => this.Holder.GetUInt32(264U); set => this.Holder.SetUInt32(value, 264U); }
        /// <summary>
        /// List of OVAL task reports (initial reports are empty and filled by task path).
        /// </summary>
        [Field(Index = 13u,Offset = 268u,ElemSize = 12u,Scope = UsageScope.Public,Flags =  FieldFlags.Array | FieldFlags.Out | FieldFlags.StructRef)]
        public virtual IExtendedList<OvalScanTaskReport> OvalStatistics => this.Holder.GetStructArrayPtr<OvalScanTaskReport>(268U, setter: null);
        /// <summary>
        /// List of package names from OVAL statistics.
        /// </summary>
        [Field(Index = 14u,Offset = 280u,ElemSize = 12u,Scope =     UsageScope.Public,Flags = FieldFlags.Array | FieldFlags.Out | FieldFlags.CStr)]
        public virtual IExtendedList<string> OvalPackageDescription => this.Holder.GetAStringArrayPtr(280U, this.SetOvalPackageDescription);
        /// <summary>
        /// Status of last launched Net Monitor session.
        /// </summary>
        [Field(Index = 15u,Offset = 292u,ElemSize = 4u,Scope = UsageScope.Public)]
        public virtual uint TrafficCaptureStatus { get => this.Holder.GetUInt32(292U); set => this.Holder.SetUInt32(value, 292U); }
        /// <summary>
        /// Statistics from last launched Net Monitor session.
        /// </summary>
        [Field(Index = 16u,Offset = 296u,ElemSize = 48u,Scope = UsageScope.Public)]
        public virtual TrafficCaptureStatistics TrafficCaptureStatistics { get => this.Holder.GetStructPtr<TrafficCaptureStatistics>(296U); set => this.TrafficCaptureStatistics.Assign(value); }
    }
}
