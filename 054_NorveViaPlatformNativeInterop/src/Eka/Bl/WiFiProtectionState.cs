namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	using System;
	using System.Linq;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using NorveVia.UI.Framework.Eka.NativeStructs;
	using NorveVia.Platform.NativeInterop;
	using NorveVia.Platform.NativeInterop.Details;

	// Moved from 054's Ksde/Types.cs, which stays out; WiFiProtectionState.Fields.cs reads its fields.
	[NativeStructInfo(Id = 2682632227)]
	public unsafe partial class WiFiProtectionState : EkaStruct, IUnknownStruct
	{
		internal WiFiProtectionState(IStructHolder holder) : base(holder, 2682632227) { }
		internal WiFiProtectionState(IStructHolder owner, void* pointer) : base(owner, pointer, 2682632227) { }
		protected WiFiProtectionState(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected WiFiProtectionState(IStructHolder holder, uint id) : base(holder, id) { }

		internal global::bl.WiFiProtectionState* v()
		{
			return (global::bl.WiFiProtectionState*)m_holder.GetValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			var other = obj as WiFiProtectionState;
			if (other == null) return false;
			bool __result;
			// State and Reason are compared with ==, so each must match exactly.
			if (State == other.State && Reason == other.Reason)
			{
				__result = true;
			}
			else
			{
				__result = false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return __result;
		}
	}
}
