namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
	using System;
	using System.Linq;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using NorveVia.UI.Framework.Eka.NativeStructs;
	using NorveVia.Platform.NativeInterop;
	using NorveVia.Platform.NativeInterop.Details;
	using NorveVia.Platform.NativeInterop.Eka.VpnClient;

	[NativeStructInfo(Id = 1662858795)]
	public unsafe partial class VpnProviderMode : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// The single-holder form wraps a value owned by the holder. The owner-and-pointer form
		/// views memory inside another struct owned by that holder.
		/// </summary>
		internal VpnProviderMode(IStructHolder holder) : base(holder, 1662858795) { }
		internal VpnProviderMode(IStructHolder owner, void* pointer) : base(owner, pointer, 1662858795) { }
		/// <summary>
		/// The protected forms take the type id from the caller, so a derived wrapper can pass its
		/// own id.
		/// </summary>
		protected VpnProviderMode(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected VpnProviderMode(IStructHolder holder, uint id) : base(holder, id) { }

		/// <summary>
		/// Returns the held native value typed as the ksde struct. The pointer stays valid only
		/// while this wrapper, and so its holder, is kept alive.
		/// </summary>
		internal global::ksde.VpnProviderMode* v()
		{
			return (global::ksde.VpnProviderMode*)m_holder.GetValue();
		}

		/// <summary>
		/// VPN provider
		/// </summary>
		public VpnProvider? VpnProvider
		{
			get
			{
				var __result = Module.VpnProviderMode_VpnProvider_get((global::eka.StructBase*)m_holder.GetValue());
				// Keeps the wrapper reachable until the native read has finished, so the holder
				// cannot be collected while its memory is in use.
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			// Null, or an object of another type, is never equal.
			if (obj == null) return false;
			var other = obj as VpnProviderMode;
			if (other == null) return false;
			bool __result;
			// Equality is by field value, not by reference: two wrappers over different native
			// memory are equal when their fields match.
			if (VpnProvider.Equals(other.VpnProvider) && Source == other.Source)
			{
				__result = true;
			}
			else
			{
				__result = false;
			}
			// Both objects must stay alive until every property read in the comparison has
			// finished.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return __result;
		}
	}
}
