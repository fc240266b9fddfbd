// ReSharper disable RedundantUsingDirective
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Helpers;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Structure representing an esscalation action for deny password change, ask user for the operation
    /// </summary>
    [NativeStructInfo(Id = 0xda7e403eu, Size = 96u)]
    public partial class PrDenyPasswordTransferAskAction : TaskHeader
    {
        /// <summary>
        /// Unique identification number of process initiated the action.
        /// </summary>
        [Field(Index = 4u,Offset = 56u,ElemSize = 4u,Scope = UsageScope.Public,Flags= FieldFlags.Nullable,
            NullableValue = "0xFFFFFFFF", NullableComment="untrusted pid", NullableKind = NullableAttribute.Kind.ByDefault)]
        public virtual uint pid { get => this.Holder.GetUInt32(56U); set => this.Holder.SetUInt32(value, 56U); }
        /// <summary>
        /// Domain of the user.
        /// </summary>
        [Field(Index = 5u,Offset = 60u,ElemSize = 32u,Scope = UsageScope.Public)]
        public virtual string domain { get => this.Holder.GetString(60U, 32U); set => this.Holder.SetString(value, 60U, 32U); }
        /// <summary>
        /// Selected user choice.
        /// </summary>
        [Field(Index = 6u,Offset = 92u,ElemSize = 4u,Scope = UsageScope.Public)]
        public virtual uint result { get => this.Holder.GetUInt32(92U); set => this.Holder.SetUInt32(value, 92U); }
    }
}
