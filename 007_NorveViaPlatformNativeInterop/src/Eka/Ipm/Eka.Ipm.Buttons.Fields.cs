using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
	public partial class MoreButton
	{
		internal MoreButton(IStructHolder holder) : base(holder, 4056142284u) {}
		internal unsafe MoreButton(IStructHolder owner, void* pointer) : base(owner, pointer, 4056142284u) {}
		protected unsafe MoreButton(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
		protected MoreButton(IStructHolder holder, uint id) : base(holder, id) {}

		/// <summary>
		/// Proxy for "color" refer to native developer documentation
		/// </summary>
		public unsafe string Color
		{
			get { var __ret = new string(Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)&v()->color)); System.GC.KeepAlive(this); return __ret; }
		}
	}

	public partial class TryTierButton
	{
		internal TryTierButton(IStructHolder holder) : base(holder, 3666058122u) {}
		internal unsafe TryTierButton(IStructHolder owner, void* pointer) : base(owner, pointer, 3666058122u) {}
		protected unsafe TryTierButton(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
		protected TryTierButton(IStructHolder holder, uint id) : base(holder, id) {}
	}
}
