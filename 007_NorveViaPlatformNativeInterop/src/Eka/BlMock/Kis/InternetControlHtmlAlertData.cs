/*
 * Wraps a native struct whose Url string is read from offset 0 of holder memory; equality also
 * takes Restriction into account, so two alerts with the same Url but different Restriction values
 * are unequal.
 */
using eka.types;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using static NorveVia.Platform.NativeInterop.EkaNativeFunctions;

namespace NorveVia.Platform.NativeInterop.Eka.BlMock.Kis
{
	[NativeStructInfo(Id = 2330716638u)]
	public partial class InternetControlHtmlAlertData : EkaStruct, IUnknownStruct
	{
		internal InternetControlHtmlAlertData(IStructHolder holder) :
				 base(holder, 2330716638u)
		{
		}

		/// <summary>
		/// Builds a wrapper over a struct embedded at pointer inside memory owned by owner.
		/// </summary>
		internal unsafe InternetControlHtmlAlertData(IStructHolder owner, void* pointer) :
								base(owner, pointer, 2330716638u)
		{
		}

		/// <summary>
		/// Subclasses use the protected overloads to pass their own id instead of 2330716638.
		/// </summary>
		protected unsafe InternetControlHtmlAlertData(IStructHolder owner, void* pointer, UInt32 id) :
								base(owner, pointer, id)
		{
		}
		protected InternetControlHtmlAlertData(IStructHolder holder, UInt32 id) :
				 base(holder, id)
		{
		}

		internal unsafe bl_mock.kis.InternetControlHtmlAlertData* v()
		{
			return (bl_mock.kis.InternetControlHtmlAlertData*)m_holder.GetValue();
		}



		public unsafe string Url
		{
			get
			{
				// A new managed string is built from the field on every read; Url cannot be set
				// through this class.
				var _result = new String(yxs((ed*)((IntPtr)m_holder.GetValue() + 0)
				));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return _result;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (null == obj)
				return false;
			var _s = obj as InternetControlHtmlAlertData;
			if (null == _s)
				return false;
			bool _result;
			// Url is compared first, so Restriction is read only when the Url strings already
			// match.
			if (this.Url == (string)_s.Url && this.Restriction == _s.Restriction)
			{
				_result = true;
			}
			else
			{
				_result = false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return _result;
		}

	}
}
