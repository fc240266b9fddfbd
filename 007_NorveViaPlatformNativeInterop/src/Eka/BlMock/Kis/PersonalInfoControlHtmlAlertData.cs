/*
 * Gives read access to the Url string at offset 0 of a native personal-info alert struct held by
 * an IStructHolder, and defines equality as matching Url values.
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
	[NativeStructInfo(Id = 1553198069u)]
	public class PersonalInfoControlHtmlAlertData : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Binds to struct memory supplied by holder under id 1553198069, the same id the attribute
		/// carries.
		/// </summary>
		internal PersonalInfoControlHtmlAlertData(IStructHolder holder) :
				 base(holder, 1553198069u)
		{
		}

		/// <summary>
		/// Points the wrapper at a struct embedded at pointer within memory owned by owner.
		/// </summary>
		internal unsafe PersonalInfoControlHtmlAlertData(IStructHolder owner, void* pointer) :
								base(owner, pointer, 1553198069u)
		{
		}

		protected unsafe PersonalInfoControlHtmlAlertData(IStructHolder owner, void* pointer, UInt32 id) :
								base(owner, pointer, id)
		{
		}
		protected PersonalInfoControlHtmlAlertData(IStructHolder holder, UInt32 id) :
				 base(holder, id)
		{
		}

		internal unsafe bl_mock.kis.PersonalInfoControlHtmlAlertData* v()
		{
			return (bl_mock.kis.PersonalInfoControlHtmlAlertData*)m_holder.GetValue();
		}


		public unsafe string Url
		{
			get
			{
				// Each get converts the native field through yxs into a fresh string, so repeated
				// reads return distinct but equal instances.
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
			var _s = obj as PersonalInfoControlHtmlAlertData;
			if (null == _s)
				return false;
			bool _result;
			// Compared by ordinal value; since each get makes a new string, reference identity
			// plays no part.
			if (this.Url == (string)_s.Url)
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
