using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	[NativeStructInfoAttribute(Id=2089617131)]
	public partial class UcpRegistrationParameters : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Gives the native layout for this record; valid only while the holder keeps the memory.
		/// </summary>
		internal unsafe bl.UcpRegistrationParameters* GetNativeUcpRegistrationParametersPointer()
		{
			return (bl.UcpRegistrationParameters*)GetNativeValue();
		}
		internal UcpRegistrationParameters(IStructHolder holder)
			: base(holder, 2089617131u)
		{
		}
		
		/// <summary>
		/// Wraps memory the owner already holds; no copy of the record is made.
		/// </summary>
		internal unsafe UcpRegistrationParameters(IStructHolder owner, void* pointer)
			: base(owner, pointer, 2089617131u)
		{
		}
		
		protected unsafe UcpRegistrationParameters(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}
		
		protected UcpRegistrationParameters(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}
		
		/// <summary>
		/// Equal only when Type, Flags and BrinenoAgreementType all match, and the comparison stops at
		/// the first difference. The KeepAlive calls hold both wrappers, and so their native
		/// memory, until the result is known.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			UcpRegistrationParameters ucpRegistrationParameters = obj as UcpRegistrationParameters;
			if (ucpRegistrationParameters == null)
			{
				return false;
			}
			bool result;
			if (Type != ucpRegistrationParameters.Type || Flags != ucpRegistrationParameters.Flags || BrinenoAgreementType != ucpRegistrationParameters.BrinenoAgreementType)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
