/*
 * Maps rows keyed by a 64-bit rowId. IpAddress adds IPv4, IPv6 and type columns from its raw blob
 * table.
 */
using System;
using System.Diagnostics;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Common
{
    public abstract class RowIdBase
    {
        [Column( Name = "rowId"), NotNull] public UInt64 RowId { [DebuggerStepThrough] get; set; }
    }
    
    [Table(Name = "IdsReport_raw_blob_103893648_8192")]
    public sealed class IpAddress : RowIdBase
    {
        [Column(Name = "ipv4"), NotNull] public int Ipv4 { [DebuggerStepThrough] get; set; }
        
        /// <summary>
        /// The 128-bit IPv6 address is split over two signed 64-bit columns.
        /// </summary>
        [Column(Name = "ipv6.high"), NotNull] public long Ipv6High { [DebuggerStepThrough] get; set; }
        [Column(Name = "ipv6.low"), NotNull] public long Ipv6Low { [DebuggerStepThrough] get; set; }
        
        [Column(Name = "type"), NotNull] public int IpType { [DebuggerStepThrough] get; set; }
    }
}
