/*
 * Wraps native marketplace bundle offer records. MarketplaceBundleProductOfferBase reads ten
 * optional text fields in 32-byte slots starting at byte 36 and a priority number at 228. It also
 * reads two optional blocks that come back as Option values: message box settings at 360 and a
 * notification schedule at 416. MarketplaceBundleProductOffer adds a list of offer strings at byte
 * 544. The two Promo types add no fields and compare only what their base compares. Every Equals
 * rejects null and other types, runs the base comparison first, then checks its own fields in
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
	/// <summary>
	/// Adds nothing to MarketplaceProductOfferBase except its own native id and the typed v() cast.
	/// </summary>
	[NativeStructInfo(Id = 1892432503u)]
	public class MarketplaceProductOfferPromo : MarketplaceProductOfferBase, IUnknownStruct
	{
		internal unsafe ipm.MarketplaceProductOfferPromo* v()
		{
			return (ipm.MarketplaceProductOfferPromo*)m_holder.GetValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Because of this cast, a plain MarketplaceProductOfferBase never equals a promo when
			// the promo is the receiver. Once the type matches, only the base fields decide.
			MarketplaceProductOfferPromo marketplaceProductOfferPromo = obj as MarketplaceProductOfferPromo;
			if (marketplaceProductOfferPromo == null)
			{
				return false;
			}
			bool result = base.Equals(marketplaceProductOfferPromo);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return result;
		}
	}
	[NativeStructInfo(Id = 769434289u)]
	public class MarketplaceBundleProductOfferBase : CustomizableItem, IUnknownStruct
	{
		internal unsafe ipm.MarketplaceBundleProductOfferBase* v()
		{
			return (ipm.MarketplaceBundleProductOfferBase*)m_holder.GetValue();
		}

		public unsafe string BundleId
		{
			get
			{
				// The text slots are 32 bytes apart, at 36, 68, 100, 132, 164 and 196, then 232,
				// 264, 296 and 328. Priority takes the 4 bytes at 228, between the sixth and
				// seventh slots.
				string result = new string(ConvertExtensions.ConvertOptionalString((byte*)m_holder.GetValue() + 36));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string BundleName
		{
			get
			{
				string result = new string(ConvertExtensions.ConvertOptionalString((byte*)m_holder.GetValue() + 68));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string BundleSubtitle
		{
			get
			{
				string result = new string(ConvertExtensions.ConvertOptionalString((byte*)m_holder.GetValue() + 100));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string BundlePopupName
		{
			get
			{
				string result = new string(ConvertExtensions.ConvertOptionalString((byte*)m_holder.GetValue() + 132));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string BundleIconUri
		{
			get
			{
				string result = new string(ConvertExtensions.ConvertOptionalString((byte*)m_holder.GetValue() + 164));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string BundleDescription
		{
			get
			{
				string result = new string(ConvertExtensions.ConvertOptionalString((byte*)m_holder.GetValue() + 196));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe uint Priority
		{
			get
			{
				// The uint is kept as a raw int and cast back, so a stored value round-trips bit
				// for bit.
				int result = *(int*)((byte*)m_holder.GetValue() + 228);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return (uint)result;
			}
			set
			{
				*(int*)((byte*)m_holder.GetValue() + 228) = (int)value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public unsafe string BenefitDescription
		{
			get
			{
				string result = new string(ConvertExtensions.ConvertOptionalString((byte*)m_holder.GetValue() + 232));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string BenefitIconUri
		{
			get
			{
				string result = new string(ConvertExtensions.ConvertOptionalString((byte*)m_holder.GetValue() + 264));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string PurchaseUrl
		{
			get
			{
				string result = new string(ConvertExtensions.ConvertOptionalString((byte*)m_holder.GetValue() + 296));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string PurchaseButtonTitle
		{
			get
			{
				string result = new string(ConvertExtensions.ConvertOptionalString((byte*)m_holder.GetValue() + 328));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe Option<MessageBoxSettings> MessageBoxSettings
		{
			get
			{
				Option<MessageBoxSettings> result;
				// Emptiness is checked first, so an empty slot yields None without calling
				// GetMessageBoxSettingsValue or ConvertMessageBoxSettings.
				if (ConvertExtensions.IsMessageBoxSettingsEmpty((byte*)m_holder.GetValue() + 360))
				{
					result = Option.None<MessageBoxSettings>();
				}
				else
				{
					// A filled slot is unwrapped with GetMessageBoxSettingsValue and turned into a
					// MessageBoxSettings by ConvertMessageBoxSettings. Unlike
					// MarketplaceProductOfferMessageBox.Settings, the result isn't built from
					// m_holder and an address.
					result = Option.Some<MessageBoxSettings>(ConvertExtensions.ConvertMessageBoxSettings(ConvertExtensions.GetMessageBoxSettingsValue((byte*)m_holder.GetValue() + 360)));
				}
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe Option<NotificationScheduleV2> NotificationSchedule
		{
			get
			{
				Option<NotificationScheduleV2> result;
				// The schedule block starts at 416 and ends before 544, where the derived Offers
				// field begins. None versus Some follows the same empty check as
				// MessageBoxSettings.
				if (ConvertExtensions.IsNotificationScheduleEmpty((byte*)m_holder.GetValue() + 416))
				{
					result = Option.None<NotificationScheduleV2>();
				}
				else
				{
					result = Option.Some<NotificationScheduleV2>(ConvertExtensions.ConvertNotificationSchedule(ConvertExtensions.GetNotificationScheduleValue((byte*)m_holder.GetValue() + 416)));
				}
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			MarketplaceBundleProductOfferBase marketplaceBundleProductOfferBase = obj as MarketplaceBundleProductOfferBase;
			if (marketplaceBundleProductOfferBase == null)
			{
				return false;
			}
			bool result = false;
			// The inherited CustomizableItem fields are compared first. On a mismatch, none of the
			// bundle fields are read or converted.
			if (base.Equals(marketplaceBundleProductOfferBase))
			{
				Option<NotificationScheduleV2> notificationSchedule;
				Option<MessageBoxSettings> messageBoxSettings;
				string bundleId = marketplaceBundleProductOfferBase.BundleId;
				if (BundleId == bundleId)
				{
					string bundleName = marketplaceBundleProductOfferBase.BundleName;
					if (BundleName == bundleName)
					{
						string bundleSubtitle = marketplaceBundleProductOfferBase.BundleSubtitle;
						if (BundleSubtitle == bundleSubtitle)
						{
							string bundlePopupName = marketplaceBundleProductOfferBase.BundlePopupName;
							if (BundlePopupName == bundlePopupName)
							{
								string bundleIconUri = marketplaceBundleProductOfferBase.BundleIconUri;
								if (BundleIconUri == bundleIconUri)
								{
									string bundleDescription = marketplaceBundleProductOfferBase.BundleDescription;
									// Priority shares a condition with BundleDescription and comes
									// after it, so it is read only when the descriptions match.
									if (BundleDescription == bundleDescription && Priority == marketplaceBundleProductOfferBase.Priority)
									{
										string benefitDescription = marketplaceBundleProductOfferBase.BenefitDescription;
										if (BenefitDescription == benefitDescription)
										{
											string benefitIconUri = marketplaceBundleProductOfferBase.BenefitIconUri;
											if (BenefitIconUri == benefitIconUri)
											{
												string purchaseUrl = marketplaceBundleProductOfferBase.PurchaseUrl;
												if (PurchaseUrl == purchaseUrl)
												{
													string purchaseButtonTitle = marketplaceBundleProductOfferBase.PurchaseButtonTitle;
													if (PurchaseButtonTitle == purchaseButtonTitle)
													{
														Option<MessageBoxSettings> ownMessageBoxSettings = MessageBoxSettings;
														messageBoxSettings = marketplaceBundleProductOfferBase.MessageBoxSettings;
														// Both Option comparisons go through Option's
														// Equals(object), so what counts as equal for None
														// and Some depends on that implementation.
														if (ownMessageBoxSettings.Equals((object)messageBoxSettings))
														{
															Option<NotificationScheduleV2> ownNotificationSchedule = NotificationSchedule;
															notificationSchedule = marketplaceBundleProductOfferBase.NotificationSchedule;
															if (ownNotificationSchedule.Equals((object)notificationSchedule))
															{
																result = true;
															}
														}
													}
												}
											}
										}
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
	[NativeStructInfo(Id = 2157348715u)]
	public class MarketplaceBundleProductOffer : MarketplaceBundleProductOfferBase, IUnknownStruct
	{
		internal unsafe ipm.MarketplaceBundleProductOffer* v()
		{
			return (ipm.MarketplaceBundleProductOffer*)m_holder.GetValue();
		}

		public unsafe IList<string> Offers
		{
			get
			{
				// Offers lies at byte 544, after every field of MarketplaceBundleProductOfferBase.
				void* pointer = (byte*)m_holder.GetValue() + 544;
				// Each read creates a new wrapper. StructHolderFieldReference pairs m_holder with
				// the field address, and StringVectorWrapper presents that field as an
				// IList<string>.
				StringVectorWrapper result = new StringVectorWrapper(new StructHolderFieldReference(m_holder, pointer));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			MarketplaceBundleProductOffer marketplaceBundleProductOffer = obj as MarketplaceBundleProductOffer;
			if (marketplaceBundleProductOffer == null)
			{
				return false;
			}
			bool result = false;
			if (base.Equals(marketplaceBundleProductOffer))
			{
				IList<string> other = marketplaceBundleProductOffer.Offers;
				// SequenceEqual compares element by element in order using default string
				// equality. The same strings in a different order are unequal, and two empty lists
				// are equal.
				if (Offers.SequenceEqual(other))
				{
					result = true;
				}
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return result;
		}
	}
	/// <summary>
	/// Adds nothing to MarketplaceBundleProductOfferBase except its own native id and the typed v()
	/// cast.
	/// </summary>
	[NativeStructInfo(Id = 3952329707u)]
	public class MarketplaceBundleProductOfferPromo : MarketplaceBundleProductOfferBase, IUnknownStruct
	{
		internal unsafe ipm.MarketplaceBundleProductOfferPromo* v()
		{
			return (ipm.MarketplaceBundleProductOfferPromo*)m_holder.GetValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			MarketplaceBundleProductOfferPromo marketplaceBundleProductOfferPromo = obj as MarketplaceBundleProductOfferPromo;
			if (marketplaceBundleProductOfferPromo == null)
			{
				return false;
			}
			// Once the type check passes, equality is exactly the base comparison, so two promos
			// with the same bundle fields are equal.
			bool result = base.Equals(marketplaceBundleProductOfferPromo);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return result;
		}
	}
}
