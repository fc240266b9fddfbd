/*
 * Wraps a native struct with a single string field, Url, read from offset 0 of the memory held by
 * an IStructHolder; two wrappers are equal when their Url strings match.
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
	[NativeStructInfo(Id = 1984950265u)]
	public class FileDownloadControlHtmlAlertData : EkaStruct, IUnknownStruct
	{
		internal FileDownloadControlHtmlAlertData(IStructHolder holder) :
				 base(holder, 1984950265u)
		{
		}

		/// <summary>
		/// Wraps a struct embedded at pointer inside memory owned by owner, tagged with the same id
		/// 1984950265 as the attribute.
		/// </summary>
		internal unsafe FileDownloadControlHtmlAlertData(IStructHolder owner, void* pointer) :
								base(owner, pointer, 1984950265u)
		{
		}

		/// <summary>
		/// The protected overloads let a subclass supply its own struct id.
		/// </summary>
		protected unsafe FileDownloadControlHtmlAlertData(IStructHolder owner, void* pointer, UInt32 id) :
								base(owner, pointer, id)
		{
		}
		protected FileDownloadControlHtmlAlertData(IStructHolder holder, UInt32 id) :
				 base(holder, id)
		{
		}

		internal unsafe bl_mock.kis.FileDownloadControlHtmlAlertData* v()
		{
			return (bl_mock.kis.FileDownloadControlHtmlAlertData*)m_holder.GetValue();
		}


		public unsafe string Url
		{
			get
			{
				// The string is rebuilt through yxs on every read; there is no setter.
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
			var _s = obj as FileDownloadControlHtmlAlertData;
			if (null == _s)
				return false;
			bool _result;
			// String == compares ordinally by value, so Url values that differ only in letter case
			// are unequal.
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
