using System;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
	/// <summary>
	/// Wrapper over the native ucp.facade.FacadeParameters record. Its callers (UcpFacadeSettings,
	/// the struct factory) create it over a holder and copy it whole; the single sign-on settings
	/// read its UIS realm. Two wrappers compare as EkaStruct does (same native record).
	/// </summary>
	[Details.NativeStructInfo(Id = 3155867839u)]
	public class FacadeParameters : Details.EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal FacadeParameters(Details.IStructHolder holder) : base(holder, 3155867839u)
		{
		}

		internal unsafe FacadeParameters(Details.IStructHolder owner, void* pointer) : base(owner, pointer, 3155867839u)
		{
		}

		protected unsafe FacadeParameters(Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected FacadeParameters(Details.IStructHolder holder, uint id) : base(holder, id)
		{
		}

		internal unsafe global::ucp.facade.FacadeParameters* v()
		{
			return (global::ucp.facade.FacadeParameters*) m_holder.GetValue();
		}

		/// <summary>
		/// The native offset is not given anywhere: the only text its callers read, taken at the
		/// record's start (texts are 32 bytes, as in UcpFacadeSettings).
		/// </summary>
		public unsafe String UisRealm
		{
			get
			{
				String nativeValue = new String(Module1.jao((global::eka.types.cg*) m_holder.GetValue()));
				GC.KeepAlive(this);
				return nativeValue;
			}
		}
	}
}
