/*
 * Wraps a native web-site category struct, exposing an unsigned Id stored at byte offset 4 of the
 * holder memory. Equals matches two categories when both Reason and Id agree.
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
	[NativeStructInfo(Id = 3784841039u)]
	public partial class WebSiteCategory : EkaStruct, IUnknownStruct
	{
		internal WebSiteCategory(IStructHolder holder) :
				 base(holder, 3784841039u)
		{
		}

		/// <summary>
		/// Wrapper over a struct embedded at pointer inside owner's memory.
		/// </summary>
		internal unsafe WebSiteCategory(IStructHolder owner, void* pointer) :
								base(owner, pointer, 3784841039u)
		{
		}

		protected unsafe WebSiteCategory(IStructHolder owner, void* pointer, UInt32 id) :
								base(owner, pointer, id)
		{
		}
		protected WebSiteCategory(IStructHolder holder, UInt32 id) :
				 base(holder, id)
		{
		}

		internal unsafe bl_mock.kis.WebSiteCategory* v()
		{
			return (bl_mock.kis.WebSiteCategory*)m_holder.GetValue();
		}



		public unsafe UInt32 Id
		{
			get
			{
				// The read starts at offset 4, not 0; the signed Int32 is reinterpreted as UInt32
				// without checking, so -2 reads as 4294967294.
				var _result = (UInt32)(*(Int32*)((IntPtr)m_holder.GetValue() + 4)
				);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return _result;
			}
			// Writes straight into native memory; a value above Int32.MaxValue is stored as its
			// negative Int32 bit pattern.
			set
			{
				*(Int32*)((IntPtr)m_holder.GetValue() + 4) = (Int32)(value);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (null == obj)
				return false;
			var _s = obj as WebSiteCategory;
			if (null == _s)
				return false;
			bool _result;
			// Reason is compared before Id, and both must match.
			if (this.Reason == _s.Reason
			 && this.Id == _s.Id)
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
