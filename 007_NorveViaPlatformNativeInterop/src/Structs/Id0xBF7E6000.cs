// ReSharper disable RedundantUsingDirective
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Helpers;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Deprecated structure containing protection statistics for Ods, Ids and Net
    /// </summary>
    [NativeStructInfo(Id = 0xbf7e6000u, Size = 208u)]
    public partial class Id0xBF7E6000 : ProtectionStatisticsEx
    {
        /// <summary>
        /// The a6F29F8e9_231F_42E9_A4BC_8B7B1621C33C.
        /// </summary>
        [Field(Index = 19u,Offset = 152u,ElemSize = 4u,Scope = UsageScope.Public,Flags = FieldFlags.StructRef | FieldFlags.Manual)]
        [NeedCarefulImplementation(FieldFlags.StructRef)]
        public virtual uint Id0xBF7E60000 { get => this.Holder.GetUInt32(152U); set => this.Holder.SetUInt32(value, 152U); }
        /// <summary>
        /// The AD70E9F2_FD1F_46e9_8F0B_385A842466A6.
        /// </summary>
        [Field(Index = 20u,Offset = 156u,ElemSize = 4u,Scope = UsageScope.Public,Flags =     FieldFlags.StructRef | FieldFlags.Manual)]
        [NeedCarefulImplementation(FieldFlags.StructRef)]
        public virtual uint Id0xBF7E60001 { get => this.Holder.GetUInt32(156U); set => this.Holder.SetUInt32(value, 156U); }
        /// <summary>
        /// The CD7318C8_01F9_4253_8705_788EB1C9F474.
        /// </summary>
        [Field(Index = 21u,Offset = 160u,ElemSize = 4u,Scope = UsageScope.Public,Flags = FieldFlags.StructRef | FieldFlags.Manual)]
        [NeedCarefulImplementation(FieldFlags.StructRef)]
        public virtual uint Id0xBF7E60002 { get => this.Holder.GetUInt32(160U); set => this.Holder.SetUInt32(value, 160U); }
        /// <summary>
        /// The CEA130DD_7BD5_42af_AE6C_EA9EC3099C29.
        /// </summary>
        [Field(Index = 22u,Offset = 164u,ElemSize = 12u,Scope = UsageScope.Public,Flags =   FieldFlags.Array | FieldFlags.Out | FieldFlags.CStr | FieldFlags.Manual)]
        [NeedCarefulImplementation(FieldFlags.StructRef)]
        public virtual string Id0xBF7E60003 { get => this.Holder.GetUtf8StringPtr(164U); set => this.Holder.SetUtf8Ptr(value, out var len, 164U); }
        /// <summary>
        /// The D6345393_6FC7_447c_BB14_C2EB194A669A.
        /// </summary>
        [Field(Index = 23u,Offset = 176u,ElemSize = 4u,Scope = UsageScope.Public,Flags = FieldFlags.StructRef | FieldFlags.Manual)]
        [NeedCarefulImplementation(FieldFlags.StructRef)]
        public virtual uint Id0xBF7E60004 { get => this.Holder.GetUInt32(176U); set => this.Holder.SetUInt32(value, 176U); }
        /// <summary>
        /// The D86D2D47_7D1C_441c_8481_601F543BC8CF.
        /// </summary>
        [Field(Index = 24u,Offset = 180u,ElemSize = 4u,Scope = UsageScope.Public,Flags = FieldFlags.StructRef | FieldFlags.Manual)]
        [NeedCarefulImplementation(FieldFlags.StructRef)]
        public virtual uint Id0xBF7E60005 { get => this.Holder.GetUInt32(180U); set => this.Holder.SetUInt32(value, 180U); }
        /// <summary>
        /// The F4BC34BF_B98D_44fb_87E0_05715716C9F3.
        /// </summary>
        [Field(Index = 25u,Offset = 184u,ElemSize = 4u,Scope = UsageScope.Public,Flags = FieldFlags.StructRef | FieldFlags.Manual)]
        [NeedCarefulImplementation(FieldFlags.StructRef)]
        public virtual uint Id0xBF7E60006 { get => this.Holder.GetUInt32(184U); set => this.Holder.SetUInt32(value, 184U); }
    }
}
