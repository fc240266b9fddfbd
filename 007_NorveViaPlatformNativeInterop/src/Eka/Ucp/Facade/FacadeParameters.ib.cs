using System;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
	/// <summary>
	/// Wrapper over the native ucp.facade.FacadeParameters record. Its callers (UcpFacadeSettings,
	/// the struct factory) only create it over a holder and copy it whole, so it exposes no fields;
	/// two wrappers compare as EkaStruct does (same native record).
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
	}
}
