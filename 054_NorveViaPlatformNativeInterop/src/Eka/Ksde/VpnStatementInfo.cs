// The VPN statement's records that IVpnStatement/IVpnStatementProvider (VpnStatement.cs) hand over and 055's
// callers read or build: VpnStatementConfig (the provider a statement is for; 055 sets it in an initializer)
// and VpnStatementInfo (that config and the agreement data, whose Path 055 reads). The code gives no ids for
// them; the ids follow the rule the interop's struct ids keep (CRC-32 of the dotted native name, as
// ksde.LocationInfo's and IVpnStatement's do). The layout is inferred: the provider at 0; the config at 0 and
// the agreement data at 8 after it. The real offsets are not known.
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using IUnknownStruct = NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    [NativeStructInfo(Id = 3318588174u)]
    public partial class VpnStatementConfig : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// A new native record of this struct.
        /// </summary>
        public VpnStatementConfig()
            : this(NativePragueStruct.Create(3318588174u))
        {
        }

        internal VpnStatementConfig(IStructHolder holder)
            : base(holder, 3318588174u)
        {
        }

        internal unsafe VpnStatementConfig(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3318588174u)
        {
        }

        public unsafe VpnProvider VpnProvider
        {
            get
            {
                VpnProvider result = (VpnProvider)(*(uint*)GetNativeValue());
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(uint*)GetNativeValue() = (uint)value;
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(object obj)
        {
            var other = obj as VpnStatementConfig;
            return other != null && VpnProvider == other.VpnProvider;
        }

        public override int GetHashCode() => VpnProvider.GetHashCode();
    }

    [NativeStructInfo(Id = 622433272u)]
    public partial class VpnStatementInfo : EkaStruct, IUnknownStruct
    {
        internal VpnStatementInfo(IStructHolder holder)
            : base(holder, 622433272u)
        {
        }

        internal unsafe VpnStatementInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 622433272u)
        {
        }

        /// <summary>
        /// A view that shares this holder, not a copy.
        /// </summary>
        public unsafe VpnStatementConfig Config => new VpnStatementConfig(m_holder, GetNativeValue());

        /// <summary>
        /// A view that shares this holder, not a copy.
        /// </summary>
        public unsafe AgreementInfo Data => new AgreementInfo(m_holder, (byte*)GetNativeValue() + 8);

        public override bool Equals(object obj)
        {
            var other = obj as VpnStatementInfo;
            return other != null && Config.Equals(other.Config) && Data.Equals(other.Data);
        }

        public override int GetHashCode() => Config.GetHashCode();
    }
}
