/*
 * Wraps a native news item built on RepeatableItem. It holds a severity number at byte 44, four
 * text fields in 32-byte slots from 48 to 175, and two flag bytes at 176 and 177. The first three
 * text fields use ConvertOptionalString, while CreationDate uses ConvertString. Equals checks the
 * inherited fields and severity before reading any text, then the text fields, then both flags.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
	[NativeStructInfo(Id = 2721242181u)]
	public partial class NewsItem : RepeatableItem, IUnknownStruct
	{
		internal unsafe product_platform.ipm.NewsItem* v()
		{
			return (product_platform.ipm.NewsItem*)m_holder.GetValue();
		}

		public unsafe uint Severity
		{
			get
			{
				// Severity begins at byte 44, so the inherited RepeatableItem fields sit below it.
				// The stored int is cast to uint bit for bit, so -1 in native memory reads as
				// 4294967295.
				int result = *(int*)((byte*)m_holder.GetValue() + 44);
				GC.KeepAlive(this);
				return (uint)result;
			}
			set
			{
				*(int*)((byte*)m_holder.GetValue() + 44) = (int)value;
				GC.KeepAlive(this);
			}
		}

		public unsafe string Title
		{
			get
			{
				string result = new string(ConvertExtensions.ConvertOptionalString((byte*)m_holder.GetValue() + 48));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string Announcement
		{
			get
			{
				string result = new string(ConvertExtensions.ConvertOptionalString((byte*)m_holder.GetValue() + 80));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string ContentUri
		{
			get
			{
				string result = new string(ConvertExtensions.ConvertOptionalString((byte*)m_holder.GetValue() + 112));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string CreationDate
		{
			get
			{
				// CreationDate is returned as the native text; it isn't parsed into a date.
				string result = new string(ConvertExtensions.ConvertString((byte*)m_holder.GetValue() + 144));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe bool Show
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = *((byte*)m_holder.GetValue() + 176) != 0;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)((byte*)m_holder.GetValue() + 176) = value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public unsafe bool IgnoreUserSettings
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// The two flags occupy neighbouring bytes, 176 and 177, and each reads true for
				// any nonzero byte.
				bool result = *((byte*)m_holder.GetValue() + 177) != 0;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)((byte*)m_holder.GetValue() + 177) = value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			NewsItem newsItem = obj as NewsItem;
			if (newsItem == null)
			{
				return false;
			}
			bool result = false;
			// Severity is checked together with base.Equals, so a mismatch in either skips all
			// four string conversions.
			if (base.Equals(newsItem) && Severity == newsItem.Severity)
			{
				string creationDate;
				string contentUri;
				string announcement;
				string title = newsItem.Title;
				if (Title == title)
				{
					announcement = newsItem.Announcement;
					if (Announcement == announcement)
					{
						contentUri = newsItem.ContentUri;
						if (ContentUri == contentUri)
						{
							creationDate = newsItem.CreationDate;
							if (CreationDate == creationDate && Show == newsItem.Show && IgnoreUserSettings == newsItem.IgnoreUserSettings)
							{
								result = true;
							}
						}
					}
				}
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return result;
		}
	}
}
