/*
 * Declares managed views over four native structs: KeyInfo (1008 bytes), SubscriptionCheckInfo
 * (32), DaysTillSpecialModeExpiration (24) and CheckInfo (1176). Each property passes a byte
 * offset and a width, plus a running field index in getters, to inherited PragueStruct helpers, so
 * values live in the native block rather than in managed fields. CheckInfo embeds a whole KeyInfo
 * at 16 and a SubscriptionCheckInfo at 1056, and keeps a list of DaysTillSpecialModeExpiration
 * entries, so the widths it passes must match those classes' Size values. Struct-valued setters
 * call Assign on the holder their getter returns, and list properties have only getters.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
	using NorveVia.Platform.NativeInterop.Details;
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Size is where the last field ends: ActivationSlotsInfo starts at 976 and is 32 bytes wide,
	/// and 976 + 32 = 1008. CheckInfo passes this same width when it embeds a KeyInfo, so the two
	/// numbers have to change together.
	/// </summary>
	[NativeStructInfo(Id = 0x947D0300, Size = 1008)]
	public class KeyInfo : PragueStruct

	{
		#region Constructors

		/// <summary>
		/// Builds the view over a holder supplied by the caller instead of from a struct id; being
		/// internal, only this assembly can create a KeyInfo this way.
		/// </summary>
		internal KeyInfo(IStructHolder holder)
			: base(holder)
		{
		}

		/// <summary>
		/// Lets a derived class hand its own struct id to the base instead of the one used by the
		/// public constructor.
		/// </summary>
		protected KeyInfo(uint id)
			: base(id)
		{
		}

		/// <summary>
		/// Passes the same id as the NativeStructInfo attribute, 0x947D0300.
		/// </summary>
		public KeyInfo()
			: base(0x947D0300u)
		{
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// Fields begin at offset 16, as in every struct in this file; no property here reads or
		/// writes bytes 0..15. The third argument of each getter counts fields in declaration
		/// order, 0 here, and the setters never pass it.
		/// </summary>
		public virtual uint KeyVer
		{
			get
			{
				var result = (uint) GetNativeDwordField(16, 4, 0);
				// GC.KeepAlive keeps this wrapper reachable until the native read has returned;
				// without it nothing uses this after the call starts, so the object could become
				// eligible for collection while the helper is still running.
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 16, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Dates take 8 bytes and, unlike the strings, lists and structs in KeyInfo, need not start
		/// on a multiple of 8: this one sits at 20..27.
		/// </summary>
		public virtual DateTime KeyCreationDate
		{
			get
			{
				var result = GetNativeDateField(20, 8, 1);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDateField(value, 20, 8);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// The embedded struct spans 32..135; bytes 28..31 after KeyCreationDate belong to no
		/// property, so this field starts on a multiple of 8 like every string, list and struct
		/// field in KeyInfo.
		/// </summary>
		public virtual LicenseID ID
		{
			get
			{
				var result = GetNativeStructHolderField<LicenseID>(32, 104, 2);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// Fetches the holder the getter returns for bytes 32..135 and passes value to its
				// Assign, so the property keeps referring to the embedded region rather than to
				// the object handed in.
				ID.Assign(value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Strings take a 16-byte slot, here 136..151; how the text is kept in that slot is decided
		/// by the helper, not by this class.
		/// </summary>
		public virtual string ActivationCode
		{
			get
			{
				var result = GetStringField(136, 16, 3);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeStringField(value, 136, 16);
				GC.KeepAlive(this);
			}
		}

		public virtual uint KeyType
		{
			get
			{
				var result = (uint) GetNativeDwordField(152, 4, 4);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 152, 4);
				GC.KeepAlive(this);
			}
		}

		public virtual uint KeyLifeSpan
		{
			get
			{
				var result = (uint) GetNativeDwordField(156, 4, 5);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 156, 4);
				GC.KeepAlive(this);
			}
		}

		public virtual DateTime KeyExpDate
		{
			get
			{
				var result = GetNativeDateField(160, 8, 6);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDateField(value, 160, 8);
				GC.KeepAlive(this);
			}
		}

		public virtual uint LicenseCount
		{
			get
			{
				var result = (uint) GetNativeDwordField(168, 4, 7);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 168, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// LicenseCount ends at 171, so bytes 172..175 are skipped and this string starts at 176.
		/// </summary>
		public virtual string ProductName
		{
			get
			{
				var result = GetStringField(176, 16, 8);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeStringField(value, 176, 16);
				GC.KeepAlive(this);
			}
		}

		public virtual uint AppID
		{
			get
			{
				var result = (uint) GetNativeDwordField(192, 4, 9);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 192, 4);
				GC.KeepAlive(this);
			}
		}

		public virtual uint ProductID
		{
			get
			{
				var result = (uint) GetNativeDwordField(196, 4, 10);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 196, 4);
				GC.KeepAlive(this);
			}
		}

		public virtual string ProductVer
		{
			get
			{
				var result = GetStringField(200, 16, 11);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeStringField(value, 200, 16);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Lists use a 16-byte slot like strings, here 216..231, and declare no setter, so the slot
		/// itself cannot be replaced through this property.
		/// </summary>
		public virtual IExtendedList<LicensedObject> LicensedObj
		{
			get
			{
				var result = GetNativeStructHolderList<LicensedObject>(216, 16, 12);
				GC.KeepAlive(this);
				return result;
			}
		}

		public virtual string LicenseInfo
		{
			get
			{
				var result = GetStringField(232, 16, 13);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeStringField(value, 232, 16);
				GC.KeepAlive(this);
			}
		}

		public virtual string SupportInfo
		{
			get
			{
				var result = GetStringField(248, 16, 14);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeStringField(value, 248, 16);
				GC.KeepAlive(this);
			}
		}

		public virtual uint MarketSector
		{
			get
			{
				var result = (uint) GetNativeDwordField(264, 4, 15);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 264, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Bytes 268..271 after MarketSector are unused, which puts this list at 272.
		/// </summary>
		public virtual IExtendedList<ComponentsLevel> CompFuncLevel
		{
			get
			{
				var result = GetNativeStructHolderList<ComponentsLevel>(272, 16, 16);
				GC.KeepAlive(this);
				return result;
			}
		}

		public virtual string CustomerInfo
		{
			get
			{
				var result = GetStringField(288, 16, 17);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeStringField(value, 288, 16);
				GC.KeepAlive(this);
			}
		}

		public virtual SubscriptionInfo SubscriptionInfo
		{
			get
			{
				var result = GetNativeStructHolderField<SubscriptionInfo>(304, 40, 18);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				this.SubscriptionInfo.Assign(value);
				GC.KeepAlive(this);
			}
		}

		public virtual string ActivationCode19
		{
			get
			{
				var result = GetStringField(344, 16, 19);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeStringField(value, 344, 16);
				GC.KeepAlive(this);
			}
		}

		public virtual uint LicenseExpirationFunctionality
		{
			get
			{
				var result = (uint) GetNativeDwordField(360, 4, 20);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 360, 4);
				GC.KeepAlive(this);
			}
		}

		public virtual uint TicketExpirationFunctionality
		{
			get
			{
				var result = (uint) GetNativeDwordField(364, 4, 21);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 364, 4);
				GC.KeepAlive(this);
			}
		}

		public virtual string ProviderInfo
		{
			get
			{
				var result = GetStringField(368, 16, 22);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeStringField(value, 368, 16);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// The largest embedded struct in KeyInfo, 160 bytes at 384..543; the strings that follow
		/// resume at 544 with no gap.
		/// </summary>
		public virtual CustomerInfoStruct CustomerInfoStruct
		{
			get
			{
				var result = GetNativeStructHolderField<CustomerInfoStruct>(384, 160, 23);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				this.CustomerInfoStruct.Assign(value);
				GC.KeepAlive(this);
			}
		}

		public virtual string Description
		{
			get
			{
				var result = GetStringField(544, 16, 24);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeStringField(value, 544, 16);
				GC.KeepAlive(this);
			}
		}

		public virtual string PlPosName
		{
			get
			{
				var result = GetStringField(560, 16, 25);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeStringField(value, 560, 16);
				GC.KeepAlive(this);
			}
		}

		public virtual uint PlPos
		{
			get
			{
				var result = (uint) GetNativeDwordField(576, 4, 26);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 576, 4);
				GC.KeepAlive(this);
			}
		}

		public virtual uint IsUpgrade
		{
			get
			{
				var result = (uint) GetNativeDwordField(580, 4, 27);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 580, 4);
				GC.KeepAlive(this);
			}
		}

		public virtual string CompanyName
		{
			get
			{
				var result = GetStringField(584, 16, 28);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeStringField(value, 584, 16);
				GC.KeepAlive(this);
			}
		}

		public virtual string RequestGuid
		{
			get
			{
				var result = GetStringField(600, 16, 29);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeStringField(value, 600, 16);
				GC.KeepAlive(this);
			}
		}

		public virtual string ParentGuid
		{
			get
			{
				var result = GetStringField(616, 16, 30);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeStringField(value, 616, 16);
				GC.KeepAlive(this);
			}
		}

		public virtual uint SalesChannel
		{
			get
			{
				var result = (uint) GetNativeDwordField(632, 4, 31);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 632, 4);
				GC.KeepAlive(this);
			}
		}

		public virtual uint PartnerId
		{
			get
			{
				var result = (uint) GetNativeDwordField(636, 4, 32);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 636, 4);
				GC.KeepAlive(this);
			}
		}

		public virtual string PartnerName
		{
			get
			{
				var result = GetStringField(640, 16, 33);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeStringField(value, 640, 16);
				GC.KeepAlive(this);
			}
		}

		public virtual string PartnerCountry
		{
			get
			{
				var result = GetStringField(656, 16, 34);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeStringField(value, 656, 16);
				GC.KeepAlive(this);
			}
		}

		public virtual string PartnerOrderNumber
		{
			get
			{
				var result = GetStringField(672, 16, 35);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeStringField(value, 672, 16);
				GC.KeepAlive(this);
			}
		}

		public virtual KeySerialNumber ParentSerNum
		{
			get
			{
				var result = GetNativeStructHolderField<KeySerialNumber>(688, 32, 36);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				ParentSerNum.Assign(value);
				GC.KeepAlive(this);
			}
		}

		public virtual uint Category
		{
			get
			{
				var result = (uint) GetNativeDwordField(720, 4, 37);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 720, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Category ends at 723, so bytes 724..727 are skipped and this string starts at 728.
		/// </summary>
		public virtual string PositionCode
		{
			get
			{
				var result = GetStringField(728, 16, 38);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeStringField(value, 728, 16);
				GC.KeepAlive(this);
			}
		}

		public virtual string PurchaseOrder
		{
			get
			{
				var result = GetStringField(744, 16, 39);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeStringField(value, 744, 16);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Occupies 72 bytes at 760..831, straight after PurchaseOrder ends at 759.
		/// </summary>
		public virtual AdditionalKeyInfo AdditionalKeyInfo
		{
			get
			{
				var result = GetNativeStructHolderField<AdditionalKeyInfo>(760, 72, 40);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				this.AdditionalKeyInfo.Assign(value);
				GC.KeepAlive(this);
			}
		}

		public virtual uint SubscriptionStatusReason
		{
			get
			{
				var result = (uint) GetNativeDwordField(832, 4, 41);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 832, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// SubscriptionStatusReason ends at 835, so bytes 836..839 are left out before this string
		/// at 840.
		/// </summary>
		public virtual string TicketHeaderJson
		{
			get
			{
				var result = GetStringField(840, 16, 42);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeStringField(value, 840, 16);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Raw bytes come back from GetDataField as a list of byte over the 16-byte slot 856..871;
		/// like the other lists there is no setter.
		/// </summary>
		public virtual IExtendedList<byte> TicketHeaderPkcs7
		{
			get
			{
				var result = GetDataField(856, 16, 43);
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// GetDwordField exposes the slot 872..887 as a list of uint values rather than as a single
		/// dword.
		/// </summary>
		public virtual IExtendedList<uint> Notifications
		{
			get
			{
				var result = GetDwordField(872, 16, 44);
				GC.KeepAlive(this);
				return result;
			}
		}

		public virtual IExtendedList<LicenseSpecialModePeriod> SpecialModePeriod
		{
			get
			{
				var result = GetNativeStructHolderList<LicenseSpecialModePeriod>(888, 16, 45);
				GC.KeepAlive(this);
				return result;
			}
		}

		public virtual SaasInfo SaasInfo
		{
			get
			{
				// SaasInfo spans 904..927 and AreDefferedChangesPlanned sits at 928. Bytes
				// 932..935 are skipped before BrinenoBindingInfo at 936.
				var result = GetNativeStructHolderField<SaasInfo>(904, 24, 46);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				this.SaasInfo.Assign(value);
				GC.KeepAlive(this);
			}
		}

		public virtual uint AreDefferedChangesPlanned
		{
			get
			{
				var result = (uint) GetNativeDwordField(928, 4, 47);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 928, 4);
				GC.KeepAlive(this);
			}
		}

		public virtual BrinenoBindingInfo BrinenoBindingInfo
		{
			get
			{
				var result = GetNativeStructHolderField<BrinenoBindingInfo>(936, 24, 48);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				this.BrinenoBindingInfo.Assign(value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Each boolean in the native struct takes 4 bytes (here 960..963), while the U1 attributes
		/// describe the accessor's own marshaled value as a single byte.
		/// </summary>
		public virtual bool IsAccountBased
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get {
				var result = GetNativeBoolField(960, 4, 49);
				GC.KeepAlive(this);
				return result;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set
			{
				SetNativeBoolField(value, 960, 4);
				GC.KeepAlive(this);
			}
		}

		public virtual bool IsTrialOptOut
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get {
				var result = GetNativeBoolField(964, 4, 50);
				GC.KeepAlive(this);
				return result;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set
			{
				SetNativeBoolField(value, 964, 4);
				GC.KeepAlive(this);
			}
		}

		public virtual bool IsXsp
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get {
				var result = GetNativeBoolField(968, 4, 51);
				GC.KeepAlive(this);
				return result;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set
			{
				SetNativeBoolField(value, 968, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// IsXsp ends at 971, so bytes 972..975 are skipped and this struct fills 976..1007, the
		/// end of KeyInfo.
		/// </summary>
		public virtual ActivationSlotsInfo ActivationSlotsInfo
		{
			get
			{
				var result = GetNativeStructHolderField<ActivationSlotsInfo>(976, 32, 52);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				this.ActivationSlotsInfo.Assign(value);
				GC.KeepAlive(this);
			}
		}

		#endregion Properties
	}

	/// <summary>
	/// A date at 16..23 and two dwords at 24..27 and 28..31 give Size 32; CheckInfo embeds this
	/// struct at 1056 with that same width.
	/// </summary>
	[NativeStructInfo(Id = 0x947D1400, Size = 32)]
	public class SubscriptionCheckInfo : PragueStruct
	{
		#region Constructors

		internal SubscriptionCheckInfo(IStructHolder holder)
			: base(holder)
		{
		}

		protected SubscriptionCheckInfo(uint id)
			: base(id)
		{
		}

		/// <summary>
		/// Uses the attribute's id, 0x947D1400, just as KeyInfo's public constructor uses its own.
		/// </summary>
		public SubscriptionCheckInfo()
			: base(0x947D1400u)
		{
		}

		#endregion Constructors

		#region Properties

		public virtual DateTime ExpDate
		{
			get
			{
				var result = GetNativeDateField(16, 8, 0);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDateField(value, 16, 8);
				GC.KeepAlive(this);
			}
		}

		public virtual uint DaysTillGraceExpiration
		{
			get
			{
				var result = (uint) GetNativeDwordField(24, 4, 1);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 24, 4);
				GC.KeepAlive(this);
			}
		}

		public virtual uint DaysTillExpiration
		{
			get
			{
				var result = (uint) GetNativeDwordField(28, 4, 2);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 28, 4);
				GC.KeepAlive(this);
			}
		}

		#endregion Properties
	}

	/// <summary>
	/// Two dwords at 16..19 and 20..23 give Size 24; CheckInfo reaches these only as elements of a
	/// list, not as an embedded field.
	/// </summary>
	[NativeStructInfo(Id = 0x947D1700, Size = 24)]
	public class DaysTillSpecialModeExpiration : PragueStruct
	{
		#region Constructors

		internal DaysTillSpecialModeExpiration(IStructHolder holder)
			: base(holder)
		{
		}

		protected DaysTillSpecialModeExpiration(uint id)
			: base(id)
		{
		}

		public DaysTillSpecialModeExpiration()
			: base(0x947D1700u)
		{
		}

		#endregion Constructors

		#region Properties

		public virtual uint SpecialMode
		{
			get
			{
				var result = (uint) GetNativeDwordField(16, 4, 0);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 16, 4);
				GC.KeepAlive(this);
			}
		}

		public virtual uint DaysTillExpiration
		{
			get
			{
				var result = (uint) GetNativeDwordField(20, 4, 1);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 20, 4);
				GC.KeepAlive(this);
			}
		}

		#endregion Properties
	}

	/// <summary>
	/// The last field, SubscriptionStatus, ends at 1171, so bytes 1172..1175 lie inside Size but
	/// belong to no property.
	/// </summary>
	[NativeStructInfo(Id = 0x947D0400, Size = 1176)]
	public class CheckInfo : PragueStruct
	{
		#region Constructors

		/// <summary>
		/// Wraps a holder supplied by the caller instead of allocating from the struct id.
		/// </summary>
		internal CheckInfo(IStructHolder holder)
			: base(holder)
		{
		}

		protected CheckInfo(uint id)
			: base(id)
		{
		}

		public CheckInfo()
			: base(0x947D0400u)
		{
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// Embeds an entire KeyInfo at 16..1023; the width 1008 is KeyInfo's Size, so any change to
		/// KeyInfo's size shifts every offset below.
		/// </summary>
		public virtual KeyInfo KeyInfo
		{
			get
			{
				var result = GetNativeStructHolderField<KeyInfo>(16, 1008, 0);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// Assign goes through the getter's holder over 16..1023, so the embedded bytes
				// stay in place inside this struct.
				this.KeyInfo.Assign(value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Starts right after the embedded KeyInfo, at 16 + 1008 = 1024.
		/// </summary>
		public virtual uint InvalidReason
		{
			get
			{
				var result = (uint) GetNativeDwordField(1024, 4, 1);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 1024, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Dates in CheckInfo follow dwords with no padding: this one at 1028..1035 and the next at
		/// 1036..1043.
		/// </summary>
		public virtual DateTime LicenseActivationDate
		{
			get
			{
				var result = GetNativeDateField(1028, 8, 2);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDateField(value, 1028, 8);
				GC.KeepAlive(this);
			}
		}

		public virtual DateTime LicenseExpirationDate
		{
			get
			{
				var result = GetNativeDateField(1036, 8, 3);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDateField(value, 1036, 8);
				GC.KeepAlive(this);
			}
		}

		public virtual uint DaysTillExpiration
		{
			get
			{
				var result = (uint) GetNativeDwordField(1044, 4, 4);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 1044, 4);
				GC.KeepAlive(this);
			}
		}

		public virtual uint UpdaterLevel
		{
			get
			{
				var result = (uint) GetNativeDwordField(1048, 4, 5);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 1048, 4);
				GC.KeepAlive(this);
			}
		}

		public virtual uint ProtectionLevel
		{
			get
			{
				var result = (uint) GetNativeDwordField(1052, 4, 6);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 1052, 4);
				GC.KeepAlive(this);
			}
		}

		public virtual SubscriptionCheckInfo SubscriptionCheckInfo
		{
			get
			{
				// SubscriptionCheckInfo is 32 bytes by its attribute and fills 1056..1087.
				var result = GetNativeStructHolderField<SubscriptionCheckInfo>(1056, 32, 7);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				this.SubscriptionCheckInfo.Assign(value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Begin and End are adjacent 8-byte dates at 1088..1095 and 1096..1103.
		/// </summary>
		public virtual DateTime AllowedUpdatePeriodBegin
		{
			get
			{
				var result = GetNativeDateField(1088, 8, 8);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDateField(value, 1088, 8);
				GC.KeepAlive(this);
			}
		}

		public virtual DateTime AllowedUpdatePeriodEnd
		{
			get
			{
				var result = GetNativeDateField(1096, 8, 9);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDateField(value, 1096, 8);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Goes through GetNativeIntField and returns int, so unlike the uint DaysTillExpiration at
		/// 1044 it can hold negative values; the two are separate native fields.
		/// </summary>
		public virtual int IntDaysTillExpiration
		{
			get
			{
				var result = GetNativeIntField(1104, 4, 10);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeIntField(value, 1104, 4);
				GC.KeepAlive(this);
			}
		}

		public virtual uint LicUsageDays
		{
			get
			{
				var result = (uint) GetNativeDwordField(1108, 4, 11);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 1108, 4);
				GC.KeepAlive(this);
			}
		}

		public virtual DateTime Timestamp
		{
			get
			{
				var result = GetNativeDateField(1112, 8, 12);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDateField(value, 1112, 8);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Like the strings in KeyInfo, this 16-byte slot starts on a multiple of 8, at 1120.
		/// </summary>
		public virtual string ProductType
		{
			get
			{
				var result = GetStringField(1120, 16, 13);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeStringField(value, 1120, 16);
				GC.KeepAlive(this);
			}
		}

		public virtual uint ProductTierId
		{
			get
			{
				var result = (uint) GetNativeDwordField(1136, 4, 14);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 1136, 4);
				GC.KeepAlive(this);
			}
		}

		public virtual uint FeatureSet
		{
			get
			{
				var result = (uint) GetNativeDwordField(1140, 4, 15);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 1140, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// The list slot is 1144..1159; its elements are DaysTillSpecialModeExpiration structs, 24
		/// bytes each by that class's Size.
		/// </summary>
		public virtual IExtendedList<DaysTillSpecialModeExpiration> DaysTillSpecialModeExpiration
		{
			get
			{
				var result = GetNativeStructHolderList<DaysTillSpecialModeExpiration>(1144, 16, 16);
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Bytes 1160..1163 after the list are skipped, so this dword starts at 1164 rather than
		/// 1160.
		/// </summary>
		public virtual uint RefreshNeeded
		{
			get
			{
				var result = (uint) GetNativeDwordField(1164, 4, 17);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 1164, 4);
				GC.KeepAlive(this);
			}
		}

		public virtual uint SubscriptionStatus
		{
			get
			{
				var result = (uint) GetNativeDwordField(1168, 4, 18);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 1168, 4);
				GC.KeepAlive(this);
			}
		}

		#endregion Properties
	}
}
