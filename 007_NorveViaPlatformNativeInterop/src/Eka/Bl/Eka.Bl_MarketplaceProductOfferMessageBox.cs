/*
 * Exposes a native offer message box record to managed code. It holds six text fields in 32-byte
 * slots from byte 0 to 191, a 32-bit service number at 192, an embedded message box settings block
 * at 196 and a bundle flag byte at 248. The first three text fields go through ConvertString and
 * the last three through ConvertOptionalString. Only the number, the settings and the flag have
 * setters; the text fields are read-only. Equals compares every field in declaration order and
 * stops at the first difference.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	[NativeStructInfo(Id = 3769531935u)]
	public class MarketplaceProductOfferMessageBox : EkaStruct, IUnknownStruct
	{
		internal MarketplaceProductOfferMessageBox(IStructHolder holder)
			: base(holder, 3769531935u)
		{
		}

		internal unsafe MarketplaceProductOfferMessageBox(IStructHolder owner, void* pointer)
			: base(owner, pointer, 3769531935u)
		{
		}

		protected unsafe MarketplaceProductOfferMessageBox(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected MarketplaceProductOfferMessageBox(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		/// <summary>
		/// v() returns the address that the property offsets are measured from. It calls no
		/// GC.KeepAlive, so keeping this wrapper reachable while the pointer is in use is left to
		/// the caller.
		/// </summary>
		internal unsafe bl.MarketplaceProductOfferMessageBox* v()
		{
			return (bl.MarketplaceProductOfferMessageBox*)m_holder.GetValue();
		}

		public unsafe string ContentId
		{
			get
			{
				// Each read builds a new managed string from the native field, and nothing is
				// cached between reads.
				string result = new string(ConvertExtensions.ConvertString((byte*)m_holder.GetValue()));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string PromoContentId
		{
			get
			{
				string result = new string(ConvertExtensions.ConvertString((byte*)m_holder.GetValue() + 32));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string NotificationContentId
		{
			get
			{
				string result = new string(ConvertExtensions.ConvertString((byte*)m_holder.GetValue() + 64));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string ProductId
		{
			get
			{
				string result = new string(ConvertExtensions.ConvertOptionalString((byte*)m_holder.GetValue() + 96));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string ProductName
		{
			get
			{
				string result = new string(ConvertExtensions.ConvertOptionalString((byte*)m_holder.GetValue() + 128));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string OfferId
		{
			get
			{
				string result = new string(ConvertExtensions.ConvertOptionalString((byte*)m_holder.GetValue() + 160));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe uint MyKServiceId
		{
			get
			{
				int result = *(int*)((byte*)m_holder.GetValue() + 192);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return (uint)result;
			}
			set
			{
				*(int*)((byte*)m_holder.GetValue() + 192) = (int)value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public unsafe MessageBoxSettings Settings
		{
			get
			{
				bl.MarketplaceProductOfferMessageBox* value = (bl.MarketplaceProductOfferMessageBox*)m_holder.GetValue();
				// The returned object is built from this wrapper's holder and the address of the
				// block at offset 196, in the same owner-plus-pointer form the constructors use.
				// The next field starts at 248, so the block spans at most 52 bytes.
				MessageBoxSettings result = new MessageBoxSettings(m_holder, (byte*)value + 196);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// A null value throws NullReferenceException here, before anything is copied.
				void* value2 = value.m_holder.GetValue();
				// CopyMessageBoxSettings receives this record's block at offset 196 and the
				// value's own native memory. GC.KeepAlive(value) keeps the source wrapper
				// reachable until the copy has finished.
				ConvertExtensions.CopyMessageBoxSettings((product_platform.ipm.MessageBoxSettings*)((byte*)m_holder.GetValue() + 196), (product_platform.ipm.MessageBoxSettings*)value2);
				GC.KeepAlive(this);
				GC.KeepAlive(value);
				GC.KeepAlive(this);
			}
		}

		public unsafe bool IsBundle
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Any nonzero byte reads as true, and the setter writes the bool back as a single
				// byte.
				bool result = *((byte*)m_holder.GetValue() + 248) != 0;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)((byte*)m_holder.GetValue() + 248) = value;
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
			MarketplaceProductOfferMessageBox marketplaceProductOfferMessageBox = obj as MarketplaceProductOfferMessageBox;
			if (marketplaceProductOfferMessageBox == null)
			{
				return false;
			}
			bool result = false;
			MessageBoxSettings settings;
			string offerId;
			string productName;
			string productId;
			string notificationContentId;
			string promoContentId;
			// A field of the other object is read only once the fields before it have matched, so
			// a ContentId mismatch skips every later native read and string conversion.
			string contentId = marketplaceProductOfferMessageBox.ContentId;
			if (ContentId == contentId)
			{
				promoContentId = marketplaceProductOfferMessageBox.PromoContentId;
				if (PromoContentId == promoContentId)
				{
					notificationContentId = marketplaceProductOfferMessageBox.NotificationContentId;
					if (NotificationContentId == notificationContentId)
					{
						productId = marketplaceProductOfferMessageBox.ProductId;
						if (ProductId == productId)
						{
							productName = marketplaceProductOfferMessageBox.ProductName;
							if (ProductName == productName)
							{
								offerId = marketplaceProductOfferMessageBox.OfferId;
								if (OfferId == offerId && MyKServiceId == marketplaceProductOfferMessageBox.MyKServiceId)
								{
									MessageBoxSettings settings2 = Settings;
									settings = marketplaceProductOfferMessageBox.Settings;
									// Settings are compared through MessageBoxSettings.Equals, and
									// IsBundle is checked only when the settings match.
									if (settings2.Equals(settings) && IsBundle == marketplaceProductOfferMessageBox.IsBundle)
									{
										result = true;
									}
								}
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
