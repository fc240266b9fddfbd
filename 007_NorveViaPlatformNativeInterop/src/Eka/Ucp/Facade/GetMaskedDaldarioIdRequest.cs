/*
 * Read-only wrapper over a native ucp.facade.GetMaskedDaldarioIdRequest. Its only exposed field,
 * ActivationCode, is a string at the start of the struct, read through Module1.afxy on every
 * access.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
	[Details.NativeStructInfo(Id = 2278691215)]
	public class GetMaskedDaldarioIdRequest : Details.EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal GetMaskedDaldarioIdRequest(Details.IStructHolder holder) : base(holder, 2278691215)
		{
		}

		/// <summary>
		/// This form hands the owner and the raw pointer to the base together with this type's
		/// fixed id.
		/// </summary>
		internal unsafe GetMaskedDaldarioIdRequest(Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2278691215)
		{
		}

		protected unsafe GetMaskedDaldarioIdRequest(Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected GetMaskedDaldarioIdRequest(Details.IStructHolder holder, uint id) : base(holder, id)
		{
		}

		internal unsafe ucp.facade.GetMaskedDaldarioIdRequest* v()
		{
			return (ucp.facade.GetMaskedDaldarioIdRequest*) m_holder.GetValue();
		}

		public unsafe string ActivationCode
		{
			get
			{
				// A new managed string is made on each read, so repeated reads give equal but
				// separate string objects.
				string _rvalue = new string(Module1.afxy((eka.types.ev*) m_holder.GetValue()));
				GC.KeepAlive(this);
				return _rvalue;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			GetMaskedDaldarioIdRequest o = obj as GetMaskedDaldarioIdRequest;
			if (o == null)
				return false;
			// Uses ordinal string comparison; a subclass instance is accepted because of the as
			// cast above.
			bool _rvalue = ActivationCode == o.ActivationCode;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return _rvalue;
		}
	}
}
