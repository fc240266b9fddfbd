using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.UI.Framework.Eka.NativeStructs;

// A launch chain of an application (the records Details.ApplicationLaunchChainVector lists), with the
// members the application activity view models read: the chain's id and the restriction group the user
// gave the chain. No struct id is given in the code, so NativeStructInfo carries none. The native layout
// is inferred: the two fields lie one after the other in the order the callers name them.
namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl
{
    using eka = app_ctrl;

    [NativeStructInfo]
    public unsafe class ApplicationLaunchChain : EkaStruct, IUnknownStruct
    {
        internal ApplicationLaunchChain(IStructHolder holder) : base(holder, 0u) { }
        internal ApplicationLaunchChain(IStructHolder owner, void* pointer) : base(owner, pointer, 0u) { }

        private eka.ApplicationLaunchChain* Native => (eka.ApplicationLaunchChain*)GetNativeValue();

        public ulong ChainId { get { var r = Native->chain_id; GC.KeepAlive(this); return r; } }

        public RestrictionGroup UserGroup { get { var r = (RestrictionGroup)Native->user_group; GC.KeepAlive(this); return r; } }
    }
}

namespace app_ctrl
{
    public unsafe partial struct ApplicationLaunchChain
    {
        internal ulong chain_id;
        internal uint user_group;
    }
}
