// ReSharper disable RedundantUsingDirective
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Helpers;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// This structure contains info about progress of current update process.
    /// </summary>
    [NativeStructInfo(Id = 0xcf2623a5u, Size = 128u)]
    public partial class UpdaterProgressInfo : TaskStatistics
    {
        /// <summary>
        /// Currently downloaded bytes of current file.
        /// </summary>
        [Field(Index = 6u,Offset = 24u,ElemSize = 4u,Scope = UsageScope.Public)]
        public virtual uint Current { get => this.Holder.GetUInt32(24U); set => this.Holder.SetUInt32(value, 24U); }
        /// <summary>
        /// Size of current file.
        /// </summary>
        [Field(Index = 7u,Offset = 28u,ElemSize = 4u,Scope = UsageScope.Public)]
        public virtual uint Total { get => this.Holder.GetUInt32(28U); set => this.Holder.SetUInt32(value, 28U); }
        /// <summary>
        /// Percent of current file.
        /// </summary>
        [Field(Index = 8u,Offset = 32u,ElemSize = 4u,Scope = UsageScope.Public)]
        public virtual uint Percent { get => this.Holder.GetUInt32(32U); set => this.Holder.SetUInt32(value, 32U); }
        /// <summary>
        /// Total downloaded already in current session.
        /// </summary>
        [Field(Index = 9u,Offset = 36u,ElemSize = 4u,Scope = UsageScope.Public)]
        public virtual uint DownloadedSizeTotal { get => this.Holder.GetUInt32(36U); set => this.Holder.SetUInt32(value, 36U); }
        /// <summary>
        /// Size of downloaded data in kilobytes during second.
        /// </summary>
        [Field(Index = 10u,Offset = 40u,ElemSize = 4u,Scope = UsageScope.Public)]
        public virtual uint DownloadSpeed { get => this.Holder.GetUInt32(40U); set => this.Holder.SetUInt32(value, 40U); }
        /// <summary>
        /// Name of selected source.
        /// </summary>
        [Field(Index = 11u,Offset = 44u,ElemSize = 32u,Scope = UsageScope.Public)]
        public virtual string SelectedSource { get => this.Holder.GetString(44U, 32U); set => this.Holder.SetString(value, 44U, 32U); }
        /// <summary>
        /// Name of current file.
        /// </summary>
        [Field(Index = 12u,Offset = 76u,ElemSize = 32u,Scope = UsageScope.Public)]
        public virtual string FileName { get => this.Holder.GetString(76U, 32U); set => this.Holder.SetString(value, 76U, 32U); }
    }
}
