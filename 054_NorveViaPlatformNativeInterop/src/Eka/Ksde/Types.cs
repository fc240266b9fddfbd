/*
 * Managed wrappers over native acquisition-offer and product-catalog structs. Each property reads
 * or writes a field at a fixed byte offset from the pointer returned by its holder's GetValue,
 * converting native dates, strings and text into .NET values. Nested collections are built as
 * vector or list wrappers over a StructHolderFieldReference that pairs the parent holder with the
 * field's address. The embedded DisplayRules is wrapped with the parent's holder and an interior
 * pointer. Equals compares the exposed properties one by one, using SequenceEqual for collections,
 * so comparing an OfferBatch walks its whole offer, option and price tree.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2
{
	using System;
	using System.Linq;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using NorveVia.UI.Framework.Eka.NativeStructs;
	using NorveVia.Platform.NativeInterop;
	using NorveVia.Platform.NativeInterop.Details;

	/// <summary>
	/// The attribute Id matches the id each constructor passes to EkaStruct. Native layout:
	/// DateFrom at 0, DateTo at 8, PriceProperty, PriceStriked and PriceRenewal as doubles at 16,
	/// 24 and 32, DiscountPercentage as an int at 40, and Token as a NativeString at 44.
	/// </summary>
	[NativeStructInfo(Id = 3375531494)]
	public unsafe class Price : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// The holder-only overload wraps a struct the holder itself exposes. The
		/// owner-plus-pointer overload wraps a struct at a given address under an owning holder, as
		/// OfferBatch.DisplayRules does for its embedded field.
		/// </summary>
		internal Price(IStructHolder holder) : base(holder, 3375531494) { }
		internal Price(IStructHolder owner, void* pointer) : base(owner, pointer, 3375531494) { }
		/// <summary>
		/// Protected overloads let a derived class supply its own struct id instead of this class's
		/// fixed one.
		/// </summary>
		protected Price(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected Price(IStructHolder holder, uint id) : base(holder, id) { }

		/// <summary>
		/// Gives internal callers a typed pointer to the whole native struct rather than going
		/// through the offset-based properties.
		/// </summary>
		internal global::bl.acquisition_offer.v2.Price* v()
		{
			return (global::bl.acquisition_offer.v2.Price*)m_holder.GetValue();
		}

		public DateTime DateFrom
		{
			get
			{
				// The datetime_t is copied out of native memory by value before Module.ToDateTime
				// converts it. There is no setter, so dates are read-only from managed code.
				datetime_t p;
				p = *(datetime_t*)((byte*)m_holder.GetValue() + 0);
				var __result = Module.ToDateTime(p);
				// KeepAlive keeps this wrapper reachable until the native read has finished, so
				// the garbage collector cannot reclaim it while the raw pointer from GetValue is
				// still in use.
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}
		}

		public DateTime DateTo
		{
			get
			{
				datetime_t p;
				p = *(datetime_t*)((byte*)m_holder.GetValue() + 8);
				var __result = Module.ToDateTime(p);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}
		}

		public double PriceProperty
		{
			get
			{
				// The double is read in place on every access. The setter writes straight into the
				// native struct, so other wrappers over the same holder see the change
				// immediately.
				var __result = *(double*)((byte*)m_holder.GetValue() + 16);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}

			set
			{
				*(double*)((byte*)m_holder.GetValue() + 16) = value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public double PriceStriked
		{
			get
			{
				var __result = *(double*)((byte*)m_holder.GetValue() + 24);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}

			set
			{
				*(double*)((byte*)m_holder.GetValue() + 24) = value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public double PriceRenewal
		{
			get
			{
				var __result = *(double*)((byte*)m_holder.GetValue() + 32);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}

			set
			{
				*(double*)((byte*)m_holder.GetValue() + 32) = value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public uint DiscountPercentage
		{
			get
			{
				int v;
				// The field is stored as an int and reinterpreted as uint. In the default
				// unchecked context, a native -1 reads as 4294967295, and the setter casts back so
				// that writing 4294967295 stores -1.
				v = *(int*)((byte*)m_holder.GetValue() + 40);
				var __result = (uint)v;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}

			set
			{
				int v;
				v = (int)value;
				*(int*)((byte*)m_holder.GetValue() + 40) = v;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public string Token
		{
			get
			{
				// Only a pointer to the embedded NativeString is taken. new String copies its
				// characters into a managed string, so the returned value does not change if the
				// native field is later modified.
				eka.types.NativeString* p;
				p = (eka.types.NativeString*)((byte*)m_holder.GetValue() + 44);
				var __result = new String(Module.NativeString_get(p));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			// A null argument or one that is not a Price returns false before any native memory is
			// read.
			if (obj == null) return false;
			var other = obj as Price;
			if (other == null) return false;
			bool __result;
			// Each property re-reads native memory on both sides. Doubles use ==, so a NaN price
			// never compares equal, and 0.0 equals -0.0.
			if (DateFrom == other.DateFrom && DateTo == other.DateTo && PriceProperty == other.PriceProperty && PriceStriked == other.PriceStriked && PriceRenewal == other.PriceRenewal && DiscountPercentage == other.DiscountPercentage && Token == other.Token)
			{
				__result = true;
			}
			else
			{
				__result = false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return __result;
		}
	}

	[NativeStructInfo(Id = 2290690711)]
	public unsafe partial class OfferOption : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Native layout: Id, MasterPartner and Sku as NativeStrings at 0, 32 and 64, TermDuration
		/// at 100, Quantity at 104, and the Prices vector at 108.
		/// </summary>
		internal OfferOption(IStructHolder holder) : base(holder, 2290690711) { }
		internal OfferOption(IStructHolder owner, void* pointer) : base(owner, pointer, 2290690711) { }
		protected OfferOption(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected OfferOption(IStructHolder holder, uint id) : base(holder, id) { }

		internal global::bl.acquisition_offer.v2.OfferOption* v()
		{
			return (global::bl.acquisition_offer.v2.OfferOption*)m_holder.GetValue();
		}

		/// <summary>
		/// Unique identifier of offer option in acquisition_offer
		/// </summary>
		public string Id
		{
			get
			{
				eka.types.NativeString* p;
				p = (eka.types.NativeString*)((byte*)m_holder.GetValue() + 0);
				var __result = new String(Module.NativeString_get(p));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}
		}

		public string MasterPartner
		{
			get
			{
				eka.types.NativeString* p;
				p = (eka.types.NativeString*)((byte*)m_holder.GetValue() + 32);
				var __result = new String(Module.NativeString_get(p));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}
		}

		public string Sku
		{
			get
			{
				eka.types.NativeString* p;
				p = (eka.types.NativeString*)((byte*)m_holder.GetValue() + 64);
				var __result = new String(Module.NativeString_get(p));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}
		}

		public uint TermDuration
		{
			get
			{
				int v;
				// Same int-to-uint reinterpretation as Price.DiscountPercentage; the setter writes
				// the bit pattern back unchanged.
				v = *(int*)((byte*)m_holder.GetValue() + 100);
				var __result = (uint)v;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}

			set
			{
				int v;
				v = (int)value;
				*(int*)((byte*)m_holder.GetValue() + 100) = v;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public uint Quantity
		{
			get
			{
				int v;
				v = *(int*)((byte*)m_holder.GetValue() + 104);
				var __result = (uint)v;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}

			set
			{
				int v;
				v = (int)value;
				*(int*)((byte*)m_holder.GetValue() + 104) = v;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Prices for offer option.
		/// </summary>
		public IList<Price> Prices
		{
			get
			{
				void* p;
				p = (void*)((byte*)m_holder.GetValue() + 108);
				// Each call builds a new PriceVector over the parent holder and the field address
				// at offset 108. The list is a view tied to this holder's native data, not a value
				// stored in the wrapper.
				var __result = new global::NorveVia.Platform.NativeInterop.Details.PriceVector(new StructHolderFieldReference(m_holder, p));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			var other = obj as OfferOption;
			if (other == null) return false;
			bool __result;
			// Prices.SequenceEqual compares element by element with Price.Equals, so both lists
			// must have the same length and the same order. For example, two options whose prices
			// match but are swapped are not equal.
			if (Id == other.Id && MasterPartner == other.MasterPartner && Sku == other.Sku && TermType == other.TermType && TermDuration == other.TermDuration && Quantity == other.Quantity && Prices.SequenceEqual(other.Prices))
			{
				__result = true;
			}
			else
			{
				__result = false;
			}
			// Keeps both objects alive until every property of both has been read, including the
			// element-wise walk of their price vectors.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return __result;
		}
	}

	[NativeStructInfo(Id = 707534849)]
	public unsafe class Offer : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Native layout: ProductCode as an int at 0, IsProvided as a byte at 4,
		/// SelectedOfferOptionId as a NativeString at 8, and the Options vector at 40.
		/// </summary>
		internal Offer(IStructHolder holder) : base(holder, 707534849) { }
		internal Offer(IStructHolder owner, void* pointer) : base(owner, pointer, 707534849) { }
		protected Offer(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected Offer(IStructHolder holder, uint id) : base(holder, id) { }

		internal global::bl.acquisition_offer.v2.Offer* v()
		{
			return (global::bl.acquisition_offer.v2.Offer*)m_holder.GetValue();
		}

		public uint ProductCode
		{
			get
			{
				int v;
				v = *(int*)((byte*)m_holder.GetValue() + 0);
				var __result = (uint)v;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}

			set
			{
				int v;
				v = (int)value;
				*(int*)((byte*)m_holder.GetValue() + 0) = v;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public bool IsProvided
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Any nonzero byte reads as true, for example 0x02. The setter writes a one-byte
				// C# bool through a bool pointer.
				var __result = *(byte*)((byte*)m_holder.GetValue() + 4) != 0;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)((byte*)m_holder.GetValue() + 4) = value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public string SelectedOfferOptionId
		{
			get
			{
				// The selected option id is read-only here. Nothing in this class checks that it
				// matches the Id of any entry in Options.
				eka.types.NativeString* p;
				p = (eka.types.NativeString*)((byte*)m_holder.GetValue() + 8);
				var __result = new String(Module.NativeString_get(p));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}
		}

		/// <summary>
		/// Price options for the product.
		/// </summary>
		public IList<OfferOption> Options
		{
			get
			{
				void* p;
				p = (void*)((byte*)m_holder.GetValue() + 40);
				// Builds a new OfferOptionVector over the field at offset 40 on every access, so
				// repeated calls return distinct wrapper objects over the same native data.
				var __result = new global::NorveVia.Platform.NativeInterop.Details.OfferOptionVector(new StructHolderFieldReference(m_holder, p));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			var other = obj as Offer;
			if (other == null) return false;
			bool __result;
			// Options.SequenceEqual calls OfferOption.Equals for each pair, which in turn compares
			// each option's Prices. Equality therefore descends two levels of nested vectors.
			if (ProductCode == other.ProductCode && IsProvided == other.IsProvided && SelectedOfferOptionId == other.SelectedOfferOptionId && Options.SequenceEqual(other.Options))
			{
				__result = true;
			}
			else
			{
				__result = false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return __result;
		}
	}

	[NativeStructInfo(Id = 3558291613)]
	public unsafe class DisplayRules : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Native layout: Symbol, Order, Thousand and Decimal as NativeText values at 0, 32, 64 and
		/// 96, Precision as an int at 128, and DiscountAllowed as a byte at 132.
		/// </summary>
		internal DisplayRules(IStructHolder holder) : base(holder, 3558291613) { }
		internal DisplayRules(IStructHolder owner, void* pointer) : base(owner, pointer, 3558291613) { }
		protected DisplayRules(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected DisplayRules(IStructHolder holder, uint id) : base(holder, id) { }

		internal global::bl.acquisition_offer.v2.DisplayRules* v()
		{
			return (global::bl.acquisition_offer.v2.DisplayRules*)m_holder.GetValue();
		}

		/// <summary>
		/// Price currency symbol
		/// </summary>
		public string Symbol
		{
			get
			{
				eka.types.NativeText* p;
				p = (eka.types.NativeText*)((byte*)m_holder.GetValue() + 0);
				// Text fields go through Module.NativeText_get rather than NativeString_get; the
				// result is copied into a managed string the same way.
				var __result = new String(Module.NativeText_get(p));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}
		}

		public string Order
		{
			get
			{
				eka.types.NativeText* p;
				p = (eka.types.NativeText*)((byte*)m_holder.GetValue() + 32);
				var __result = new String(Module.NativeText_get(p));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}
		}

		public string Thousand
		{
			get
			{
				eka.types.NativeText* p;
				p = (eka.types.NativeText*)((byte*)m_holder.GetValue() + 64);
				var __result = new String(Module.NativeText_get(p));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}
		}

		public string Decimal
		{
			get
			{
				eka.types.NativeText* p;
				p = (eka.types.NativeText*)((byte*)m_holder.GetValue() + 96);
				var __result = new String(Module.NativeText_get(p));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}
		}

		public uint Precision
		{
			get
			{
				int v;
				v = *(int*)((byte*)m_holder.GetValue() + 128);
				var __result = (uint)v;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}

			set
			{
				int v;
				v = (int)value;
				*(int*)((byte*)m_holder.GetValue() + 128) = v;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public bool DiscountAllowed
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Any nonzero byte means true; the setter stores a one-byte bool at offset 132.
				var __result = *(byte*)((byte*)m_holder.GetValue() + 132) != 0;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)((byte*)m_holder.GetValue() + 132) = value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			var other = obj as DisplayRules;
			if (other == null) return false;
			bool __result;
			if (Symbol == other.Symbol && Order == other.Order && Thousand == other.Thousand && Decimal == other.Decimal && Precision == other.Precision && DiscountAllowed == other.DiscountAllowed)
			{
				__result = true;
			}
			else
			{
				__result = false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return __result;
		}
	}

	[NativeStructInfo(Id = 4205086962)]
	public unsafe class OfferBatch : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Native layout: SiteId as a NativeString at 0, the Offers vector at 32, and an embedded
		/// DisplayRules struct at 48.
		/// </summary>
		internal OfferBatch(IStructHolder holder) : base(holder, 4205086962) { }
		internal OfferBatch(IStructHolder owner, void* pointer) : base(owner, pointer, 4205086962) { }
		protected OfferBatch(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected OfferBatch(IStructHolder holder, uint id) : base(holder, id) { }

		internal global::bl.acquisition_offer.v2.OfferBatch* v()
		{
			return (global::bl.acquisition_offer.v2.OfferBatch*)m_holder.GetValue();
		}

		public string SiteId
		{
			get
			{
				eka.types.NativeString* p;
				p = (eka.types.NativeString*)((byte*)m_holder.GetValue() + 0);
				var __result = new String(Module.NativeString_get(p));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}
		}

		public IList<Offer> Offers
		{
			get
			{
				void* p;
				p = (void*)((byte*)m_holder.GetValue() + 32);
				// Returns a new OfferVector view over the field at offset 32 on each call.
				var __result = new global::NorveVia.Platform.NativeInterop.Details.OfferVector(new StructHolderFieldReference(m_holder, p));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}
		}

		public DisplayRules DisplayRules
		{
			get
			{
				void* p;
				p = (void*)((byte*)m_holder.GetValue() + 48);
				// The DisplayRules is wrapped with this batch's holder as owner and an interior
				// pointer, so its properties read and write the batch's own memory at offset 48.
				// Unlike the other getters, only one KeepAlive follows.
				var __result = new global::NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.DisplayRules(m_holder, p);
				GC.KeepAlive(this);
				return __result;
			}

			set
			{
				void* p;
				// value.m_holder is dereferenced directly, so a null value throws
				// NullReferenceException before any native call.
				p = value.m_holder.GetValue();
				// The assignment is delegated to a native helper that receives the destination
				// field at offset 48 and the source struct pointer, instead of copying bytes from
				// managed code.
				Module.bl_acquisition_offer_v2_OfferBatch_DisplayRules_set((global::bl.acquisition_offer.v2.DisplayRules*)((byte*)m_holder.GetValue() + 48), (global::bl.acquisition_offer.v2.DisplayRules*)p);
				GC.KeepAlive(this);
				// Keeps the source wrapper alive until the native assignment has consumed its
				// pointer.
				GC.KeepAlive(value);
				GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			var other = obj as OfferBatch;
			if (other == null) return false;
			bool __result;
			// The DisplayRules getter always constructs a new wrapper, so DisplayRules.Equals is
			// never called on null here. The comparison is by field values, not by reference.
			if (SiteId == other.SiteId && Offers.SequenceEqual(other.Offers) && DisplayRules.Equals(other.DisplayRules))
			{
				__result = true;
			}
			else
			{
				__result = false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return __result;
		}
	}
}

namespace NorveVia.Platform.NativeInterop.Eka.Ksde.AcquisitionOffer.V2.ProductCat
{
	using System;
	using System.Linq;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using NorveVia.UI.Framework.Eka.NativeStructs;
	using NorveVia.Platform.NativeInterop;
	using NorveVia.Platform.NativeInterop.Details;

	/// <summary>
	/// Native layout: ProductCode and Weight as ints at 0 and 4, Tags as a string list at 8, and
	/// DateFrom and DateTo at 24 and 32.
	/// </summary>
	[NativeStructInfo(Id = 2863031468)]
	public unsafe class Product : EkaStruct, IUnknownStruct
	{
		internal Product(IStructHolder holder) : base(holder, 2863031468) { }
		internal Product(IStructHolder owner, void* pointer) : base(owner, pointer, 2863031468) { }
		protected Product(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected Product(IStructHolder holder, uint id) : base(holder, id) { }

		internal global::ksde.acquisition_offer.v2.product_cat.Product* v()
		{
			return (global::ksde.acquisition_offer.v2.product_cat.Product*)m_holder.GetValue();
		}

		public uint ProductCode
		{
			get
			{
				int v;
				// Read as int and returned as uint; values at or above 2147483648 round-trip
				// through the setter as negative native ints.
				v = *(int*)((byte*)m_holder.GetValue() + 0);
				var __result = (uint)v;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}

			set
			{
				int v;
				v = (int)value;
				*(int*)((byte*)m_holder.GetValue() + 0) = v;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public uint Weight
		{
			get
			{
				int v;
				v = *(int*)((byte*)m_holder.GetValue() + 4);
				var __result = (uint)v;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}

			set
			{
				int v;
				v = (int)value;
				*(int*)((byte*)m_holder.GetValue() + 4) = v;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public IList<string> Tags
		{
			get
			{
				void* p;
				p = (void*)((byte*)m_holder.GetValue() + 8);
				// Each access wraps the native list at offset 8 in a new StringList bound to this
				// holder.
				var __result = new global::NorveVia.Platform.NativeInterop.Details.StringList(new StructHolderFieldReference(m_holder, p));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}
		}

		public DateTime DateFrom
		{
			get
			{
				datetime_t p;
				p = *(datetime_t*)((byte*)m_holder.GetValue() + 24);
				var __result = Module.ToDateTime(p);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}
		}

		public DateTime DateTo
		{
			get
			{
				datetime_t p;
				p = *(datetime_t*)((byte*)m_holder.GetValue() + 32);
				var __result = Module.ToDateTime(p);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return __result;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			var other = obj as Product;
			if (other == null) return false;
			bool __result;
			// Tags.SequenceEqual compares tags in order, using ordinal string equality. For
			// example, ["a","b"] does not equal ["b","a"].
			if (ProductCode == other.ProductCode && Weight == other.Weight && Tags.SequenceEqual(other.Tags) && DateFrom == other.DateFrom && DateTo == other.DateTo)
			{
				__result = true;
			}
			else
			{
				__result = false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return __result;
		}
	}
}
