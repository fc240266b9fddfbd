/*
 * Read-only wrapper over a native ucp.facade.GetMaskedDaldarioIdResponse. It exposes DaldarioId, a
 * string at offset 0 that is read through Module1.yxs with the field cast to eka.types.ed*.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
	[Details.NativeStructInfo(Id = 594566657)]
	public class GetMaskedDaldarioIdResponse : Details.EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal GetMaskedDaldarioIdResponse(Details.IStructHolder holder) : base(holder, 594566657)
		{
		}

		internal unsafe GetMaskedDaldarioIdResponse(Details.IStructHolder owner, void* pointer) : base(owner, pointer, 594566657)
		{
		}

		protected unsafe GetMaskedDaldarioIdResponse(Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected GetMaskedDaldarioIdResponse(Details.IStructHolder holder, uint id) : base(holder, id)
		{
		}

		/// <summary>
		/// Gives code in this assembly the holder's pointer typed as the native struct, for direct
		/// field access.
		/// </summary>
		internal unsafe ucp.facade.GetMaskedDaldarioIdResponse* v()
		{
			return (ucp.facade.GetMaskedDaldarioIdResponse*) m_holder.GetValue();
		}

		public unsafe string DaldarioId
		{
			get
			{
				// A fresh string is built on every read from the pointer that Module1.yxs returns.
				string _rvalue = new string(Module1.yxs((eka.types.ed*) m_holder.GetValue()));
				GC.KeepAlive(this);
				return _rvalue;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			// The as cast yields null for any other type, which makes Equals return false;
			// subclass instances still pass.
			GetMaskedDaldarioIdResponse o = obj as GetMaskedDaldarioIdResponse;
			if (o == null)
				return false;
			// Two responses are equal when their copied DaldarioId strings match.
			bool _rvalue = DaldarioId == o.DaldarioId;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return _rvalue;
		}
	}
}
