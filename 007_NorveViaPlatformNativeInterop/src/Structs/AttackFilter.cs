// ReSharper disable RedundantUsingDirective
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Helpers;

namespace NorveVia.Platform.NativeInterop.Structs
{
    using Structs;

    /// <summary>
    /// Explicit filter entry.
    /// </summary>
    [NativeStructInfo(Id = 0xcc892d3cu, Size = 24u)]
    public partial class AttackFilter : PragueStruct
    {
        /// <summary>
        /// Builds the wrapper over an existing holder rather than from an id.
        /// </summary>
        internal AttackFilter(IStructHolder holder) : base(holder)
        {
        }

        /// <summary>
        /// Lets a derived struct pass its own id to the base instead of this one.
        /// </summary>
        protected AttackFilter(UInt32 id) : base(id) {}

        /// <summary>
        /// The id passed here must match the NativeStructInfo Id, so change both together. AttackId
        /// at 16 and Action at 20, after the base's 16 bytes, fill the block up to its declared
        /// Size of 24.
        /// </summary>
        public AttackFilter() : base(0xcc892d3cu) {}

        /// <summary>
        /// ID of the attack rule to add (not used if nmcfIgnore is specified).
        /// </summary>
        [Field(Index = 1u,Offset = 16u,ElemSize = 4u,Scope = UsageScope.Public)]
        public virtual uint AttackId { get => this.Holder.GetUInt32(16U); set => this.Holder.SetUInt32(value, 16U); }
        /// <summary>
        /// Action to take upon process communication detection (see NetAction enumeration).
        /// </summary>
        [Field(Index = 2u,Offset = 20u,ElemSize = 4u,Scope = UsageScope.Public)]
        public virtual uint Action { get => this.Holder.GetUInt32(20U); set => this.Holder.SetUInt32(value, 20U); }
    }
}
