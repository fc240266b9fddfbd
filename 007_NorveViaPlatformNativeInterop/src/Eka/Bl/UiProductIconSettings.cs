/*
 * Wraps a native product-icon settings record with struct id 3756191475; two settings are equal
 * exactly when their Type values match.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	[NativeStructInfoAttribute(Id=3756191475)]
	public partial class UiProductIconSettings : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal unsafe bl.UiProductIconSettings* GetNativeUiProductIconSettingsPointer()
		{
			return (bl.UiProductIconSettings*)GetNativeValue();
		}
		internal UiProductIconSettings(IStructHolder holder)
			: base(holder, 3756191475u)
		{
		}
		
		internal unsafe UiProductIconSettings(IStructHolder owner, void* pointer)
			: base(owner, pointer, 3756191475u)
		{
		}
		
		protected unsafe UiProductIconSettings(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}
		
		protected UiProductIconSettings(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			bool result;
			// obj is non-null here, so a failed cast means a different type, which is never equal.
			UiProductIconSettings uiProductIconSettings = obj as UiProductIconSettings;
			if (uiProductIconSettings == null)
			{
				return false;
			}
			// Type is the only member compared; no other native content of the record affects
			// equality.
			if (Type != uiProductIconSettings.Type)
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
