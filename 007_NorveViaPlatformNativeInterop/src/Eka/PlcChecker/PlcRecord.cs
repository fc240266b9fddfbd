// Firmware and PlcRecord, moved unchanged out of PlcChecker.cs (left out), where they stood before the trusted-zone preset records.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.PlcChecker
{
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=1703404374u)]
	public partial class Firmware : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// This constructor passes the id from the NativeStructInfo attribute to the base. The two
		/// numbers must stay equal, or the wrapper would be bound to a different native struct id.
		/// </summary>
		internal Firmware(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 1703404374u) { }
		internal unsafe Firmware(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 1703404374u) { }
		/// <summary>
		/// The protected overloads take the id from the caller, so a subclass can bind its own
		/// native struct id while reusing these accessors.
		/// </summary>
		protected unsafe Firmware(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected Firmware(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }

		internal unsafe plc_checker.Firmware* NativePointer()
		{
			// The cast assumes the holder's block really has this native layout. Nothing here
			// checks it beyond the struct id given at construction.
			return (plc_checker.Firmware*)GetNativeValue();
		}

		public unsafe IList<Byte> Hash
		{
			get {
				void* pVar = GetNativeValue();
				// The list is built over the holder and the field address rather than filled here.
				// Its lifetime is tied to m_holder, not to this wrapper.
				NorveVia.Platform.NativeInterop.Details.ByteVectorWrapper rVal = new NorveVia.Platform.NativeInterop.Details.ByteVectorWrapper(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, pVar));
				// KeepAlive holds this wrapper reachable until the field wrapper has been built
				// from the raw pointer. Without it the wrapper could be collected once
				// GetNativeValue returns, and the pointer could outlive its owner.
				global::System.GC.KeepAlive(this);
				return rVal;
			}
		}

		/// <summary>
		/// The result is marshalled as a single byte for callers that see this method through
		/// native interop.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			// A null argument is rejected before any native read, so Equals(null) never touches
			// native memory.
			if (obj == null)
				return false;
			// `as` yields null for any object that is not a Firmware, including subclasses'
			// unrelated siblings. Such objects are rejected by the following check instead of
			// throwing.
			var rhs = obj as global::NorveVia.Platform.NativeInterop.Eka.PlcChecker.Firmware;
			if (rhs == null)
				return false;
			// Order matters: && stops at the first mismatch, so later fields are not read once an
			// earlier one differs. SequenceEqual is order-sensitive, so the same bytes in another
			// order compare unequal.
			var res = Hash.SequenceEqual(rhs.Hash)
				&& Timestamp == rhs.Timestamp
				&& PlcInfo == rhs.PlcInfo
				&& Description == rhs.Description;

			// Each record was read from native memory during the comparison. These calls keep both
			// wrappers reachable until every field read has finished.
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);
			return res;
		}
	}
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=408655535u)]
	public partial class PlcRecord : global::NorveVia.Platform.NativeInterop.Eka.PlcChecker.PlcConfig, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal unsafe plc_checker.PlcRecord* GetNativePointer()
		{
			return (plc_checker.PlcRecord*)GetNativeValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			// `as` also accepts subclasses of PlcRecord, so a derived record can compare equal to
			// a PlcRecord with the same fields.
			var rhs = obj as global::NorveVia.Platform.NativeInterop.Eka.PlcChecker.PlcRecord;
			if (rhs == null)
				return false;
			// The fields inherited from PlcConfig are compared first through base.Equals, then the
			// fields this type adds. FirmwareHistory is compared element by element in order,
			// using each element's Equals.
			var res = base.Equals(rhs)
				&& FirmwareHistory.SequenceEqual(rhs.FirmwareHistory)
				&& IntegrityCheckTimestamp == rhs.IntegrityCheckTimestamp
				&& IntegrityCheckResult == rhs.IntegrityCheckResult
				&& IsChecked == rhs.IsChecked;

			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);
			return res;
		}
	}
}
