/*
 * Gives managed views over native acquisition-offer records: product info, a price, an offer with
 * its price list, number display rules, and a batch of offers with its display rules. Each class
 * reads and writes fields directly at fixed byte offsets from the pointer its holder returns, and
 * most fields are read-only apart from the numeric and flag ones. Nested records and lists are
 * built on the parent's holder plus a pointer into its memory. Each Equals compares every exposed
 * field, descending into nested records and lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Core.Prague;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer
{
  /// <summary>
  /// View of a native product record: text at 0 and 32, a 4-byte Term at 64, text at 68 and a
  /// 4-byte DeviceCount at 100. Text slots are 32 bytes wide, for example Sku begins at 64 + 4 =
  /// 68, right after Term.
  /// </summary>
  [NativeStructInfo(Id = 336285838U)]
  public class ProductInfo : EkaStruct, IUnknownStruct
  {
    internal ProductInfo(IStructHolder holder) : base(holder, 336285838U)
    {
    }

    internal unsafe ProductInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 336285838U)
    {
    }

    /// <summary>
    /// The protected constructors take the struct id from a derived class instead of ProductInfo's
    /// own.
    /// </summary>
    protected unsafe ProductInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
    {
    }

    protected ProductInfo(IStructHolder holder, uint id) : base(holder, id)
    {
    }

    /// <summary>
    /// Returns the holder's raw pointer typed as the native record, for interop code in this
    /// assembly.
    /// </summary>
    internal new unsafe bl.acquisition_offer.ProductInfo* v()
    {
      return (bl.acquisition_offer.ProductInfo*) m_holder.GetValue();
    }

    public unsafe string Tier
    {
      get
      {
        // The slot's address goes to Module1.inn and a new managed string is built from the
        // result, so a string already returned does not follow later native changes. KeepAlive
        // keeps this object reachable until the read has finished.
        string str = new string(Module1.inn((eka.types.bz*) m_holder.GetValue()));
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return str;
      }
    }

    public unsafe string ExternalPartner
    {
      get
      {
        string str = new string(Module1.inn((eka.types.bz*) ((nint) m_holder.GetValue() + 32)));
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return str;
      }
    }

    public unsafe uint Term
    {
      get
      {
        // The value is stored as a signed 4-byte int and reinterpreted. In an unchecked context a
        // native -1 reads back as 4294967295, and the setter stores values above 2147483647 as
        // negative ints with the same bits.
        uint num = (uint) *(int*) ((nint) m_holder.GetValue() + 64);
        GC.KeepAlive((object) this);
        return num;
      }
      set
      {
        *(int*) ((nint) m_holder.GetValue() + 64) = (int) value;
        GC.KeepAlive((object) this);
      }
    }

    public unsafe string Sku
    {
      get
      {
        string str = new string(Module1.inn((eka.types.bz*) ((nint) m_holder.GetValue() + 68)));
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return str;
      }
    }

    public unsafe uint DeviceCount
    {
      get
      {
        uint num = (uint) *(int*) ((nint) m_holder.GetValue() + 100);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return num;
      }
      set
      {
        *(int*) ((nint) m_holder.GetValue() + 100) = (int) value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      bool flag;
      // Null or a non-ProductInfo gives false. Otherwise fields are compared in order and the
      // first mismatch stops the rest, so DeviceCount is read from the other record only when the
      // first four fields match.
      if (obj == null)
        flag = false;
      else if (!(obj is ProductInfo productInfo))
      {
        flag = false;
      }
      else
      {
        int num1;
        int num2;
        if (!(Tier == productInfo.Tier) || !(ExternalPartner == productInfo.ExternalPartner) || !(Term == productInfo.Term))
          num1 = 0;
        else
          num1 = Sku == productInfo.Sku ? 1 : 0;
        if (num1 != 0)
        {
          uint deviceCount = productInfo.DeviceCount;
          num2 = DeviceCount != deviceCount ? 0 : 1;
        }
        else
          num2 = 0;
        int num3 = num2 != 0 ? 1 : 0;
        bool flag2 = num3 != 0;
        GC.KeepAlive((object) this);
        GC.KeepAlive(obj);
        flag = flag2;
      }
      return flag;
    }
  }

  /// <summary>
  /// View of a native price: two 8-byte date slots at 0 and 8, doubles at 16, 24 and 32, a 4-byte
  /// DiscountPercentage at 40 and Token text at 44.
  /// </summary>
  [NativeStructInfo(Id = 4250347660U)]
  public class Price : EkaStruct, IUnknownStruct
  {
    internal Price(IStructHolder holder) : base(holder, 4250347660U)
    {
    }

    internal unsafe Price(IStructHolder owner, void* pointer) : base(owner, pointer, 4250347660U)
    {
    }

    protected unsafe Price(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
    {
    }

    protected Price(IStructHolder holder, uint id) : base(holder, id)
    {
    }

    internal new unsafe bl.acquisition_offer.Price* v()
    {
      return (bl.acquisition_offer.Price*) m_holder.GetValue();
    }

    public unsafe DateTime DateFrom
    {
      get
      {
        datetime_t datetimeT;
        bl.acquisition_offer.Price* srcPtr = (bl.acquisition_offer.Price*) m_holder.GetValue();
        // The native date is copied out of the record before Module1.fwk turns it into a DateTime.
        // The dates have no setters.
        datetimeT = *(datetime_t*) srcPtr;
        DateTime dateTime = Module1.fwk(datetimeT);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return dateTime;
      }
    }

    public unsafe DateTime DateTo
    {
      get
      {
        datetime_t datetimeT;
        bl.acquisition_offer.Price* srcPtr = (bl.acquisition_offer.Price*) m_holder.GetValue();
        datetimeT = *(datetime_t*) ((nint) srcPtr + 8);
        DateTime dateTime = Module1.fwk(datetimeT);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return dateTime;
      }
    }

    public unsafe double PriceProperty
    {
      get
      {
        // This is a raw 8-byte double. Because Equals compares with ==, a NaN here makes two
        // Prices unequal even when both hold NaN.
        double num = *(double*) ((nint) m_holder.GetValue() + 16);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return num;
      }
      set
      {
        *(double*) ((nint) m_holder.GetValue() + 16) = value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe double PriceStriked
    {
      get
      {
        double num = *(double*) ((nint) m_holder.GetValue() + 24);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return num;
      }
      set
      {
        *(double*) ((nint) m_holder.GetValue() + 24) = value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe double PriceRenewal
    {
      get
      {
        double num = *(double*) ((nint) m_holder.GetValue() + 32);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return num;
      }
      set
      {
        *(double*) ((nint) m_holder.GetValue() + 32) = value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe uint DiscountPercentage
    {
      get
      {
        // The same signed-to-unsigned reinterpretation as ProductInfo.Term applies to this field
        // and its setter.
        uint num = (uint) *(int*) ((nint) m_holder.GetValue() + 40);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return num;
      }
      set
      {
        *(int*) ((nint) m_holder.GetValue() + 40) = (int) value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe string Token
    {
      get
      {
        string str = new string(Module1.inn((eka.types.bz*) ((nint) m_holder.GetValue() + 44)));
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return str;
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      bool flag;
      if (obj == null)
        flag = false;
      else if (!(obj is Price price))
      {
        flag = false;
      }
      else
      {
        int num1;
        int num2;
        // All seven fields must match, with dates compared as DateTime values. Comparison stops at
        // the first mismatch, so the Token strings are built only when the first six fields agree.
        if (!(DateFrom == price.DateFrom) || !(DateTo == price.DateTo) || !(PriceProperty == price.PriceProperty) || !(PriceStriked == price.PriceStriked) || !(PriceRenewal == price.PriceRenewal))
          num1 = 0;
        else
          num1 = DiscountPercentage == price.DiscountPercentage ? 1 : 0;
        if (num1 != 0)
          num2 = Token == price.Token ? 1 : 0;
        else
          num2 = 0;
        int num3 = num2 != 0 ? 1 : 0;
        bool flag2 = num3 != 0;
        GC.KeepAlive((object) this);
        GC.KeepAlive(obj);
        flag = flag2;
      }
      return flag;
    }
  }

  /// <summary>
  /// View of a native offer: Sku text at 0, an IsProvided byte at 32, Id text at 36, MasterPartner
  /// text at 68, a 4-byte Quantity at 100 and a price list starting at 104.
  /// </summary>
  [NativeStructInfo(Id = 508136811U)]
  public class Offer : EkaStruct, IUnknownStruct
  {
    internal Offer(IStructHolder holder) : base(holder, 508136811U)
    {
    }

    internal unsafe Offer(IStructHolder owner, void* pointer) : base(owner, pointer, 508136811U)
    {
    }

    protected unsafe Offer(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
    {
    }

    protected Offer(IStructHolder holder, uint id) : base(holder, id)
    {
    }

    internal new unsafe bl.acquisition_offer.Offer* v()
    {
      return (bl.acquisition_offer.Offer*) m_holder.GetValue();
    }

    public unsafe string Sku
    {
      get
      {
        string str = new string(Module1.inn((eka.types.bz*) m_holder.GetValue()));
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return str;
      }
    }

    public unsafe bool IsProvided
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        // Any nonzero byte reads as true, for example 2 or -1. The setter writes only 1 or 0
        // through Convert.ToSByte.
        bool flag = (uint) *(sbyte*) ((nint) m_holder.GetValue() + 32) > 0U;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return flag;
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        *(sbyte*) ((nint) m_holder.GetValue() + 32) = Convert.ToSByte(value);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe string Id
    {
      get
      {
        string str = new string(Module1.inn((eka.types.bz*) ((nint) m_holder.GetValue() + 36)));
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return str;
      }
    }

    public unsafe string MasterPartner
    {
      get
      {
        string str = new string(Module1.inn((eka.types.bz*) ((nint) m_holder.GetValue() + 68)));
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return str;
      }
    }

    public unsafe uint Quantity
    {
      get
      {
        uint num = (uint) *(int*) ((nint) m_holder.GetValue() + 100);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return num;
      }
      set
      {
        *(int*) ((nint) m_holder.GetValue() + 100) = (int) value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe IList<Price> Prices
    {
      get
      {
        // Each call wraps the slot at offset 104 in a new StructHolderFieldReference on this
        // holder and returns a new list object over it.
        void* pointer = (void*) ((nint) m_holder.GetValue() + 104);
        kp prices = new kp(new StructHolderFieldReference(m_holder, pointer));
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return prices;
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      bool flag;
      if (obj == null)
        flag = false;
      else if (!(obj is Offer offer))
      {
        flag = false;
      }
      else
      {
        int num1;
        int num2;
        // Scalar fields are checked first. The price lists are compared only when all of them
        // match, element by element and in order through Price.Equals, so the same prices in a
        // different order make the offers unequal.
        if (!(Sku == offer.Sku) || IsProvided != offer.IsProvided || !(Id == offer.Id) || !(MasterPartner == offer.MasterPartner) || Quantity != offer.Quantity)
          num1 = 0;
        else
          num1 = Enumerable.SequenceEqual<Price>((IEnumerable<Price>) Prices, (IEnumerable<Price>) offer.Prices) ? 1 : 0;
        if (num1 != 0)
          num2 = 1;
        else
          num2 = 0;
        int num3 = num2 != 0 ? 1 : 0;
        bool flag2 = num3 != 0;
        GC.KeepAlive((object) this);
        GC.KeepAlive(obj);
        flag = flag2;
      }
      return flag;
    }
  }

  /// <summary>
  /// View of native number display rules: four text slots at 0, 32, 64 and 96, then a 4-byte
  /// Precision at 128 and a DiscountAllowed byte at 132.
  /// </summary>
  [NativeStructInfo(Id = 1892204237U)]
  public class DisplayRules : EkaStruct, IUnknownStruct
  {
    internal DisplayRules(IStructHolder holder) : base(holder, 1892204237U)
    {
    }

    internal unsafe DisplayRules(IStructHolder owner, void* pointer) : base(owner, pointer, 1892204237U)
    {
    }

    protected unsafe DisplayRules(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
    {
    }

    protected DisplayRules(IStructHolder holder, uint id) : base(holder, id)
    {
    }

    internal new unsafe bl.acquisition_offer.DisplayRules* v()
    {
      return (bl.acquisition_offer.DisplayRules*) m_holder.GetValue();
    }

    public unsafe string Symbol
    {
      get
      {
        // These slots are cast to eka.types.cb rather than eka.types.bz, so they are read through
        // Module1.inl instead of Module1.inn.
        string str = new string(Module1.inl((eka.types.cb*) m_holder.GetValue()));
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return str;
      }
    }

    public unsafe string Order
    {
      get
      {
        string str = new string(Module1.inl((eka.types.cb*) ((nint) m_holder.GetValue() + 32)));
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return str;
      }
    }

    public unsafe string Thousand
    {
      get
      {
        string str = new string(Module1.inl((eka.types.cb*) ((nint) m_holder.GetValue() + 64)));
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return str;
      }
    }

    public unsafe string Decimal
    {
      get
      {
        string str = new string(Module1.inl((eka.types.cb*) ((nint) m_holder.GetValue() + 96)));
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return str;
      }
    }

    public unsafe uint Precision
    {
      get
      {
        uint num = (uint) *(int*) ((nint) m_holder.GetValue() + 128);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return num;
      }
      set
      {
        *(int*) ((nint) m_holder.GetValue() + 128) = (int) value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe bool DiscountAllowed
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        // Any nonzero byte counts as true. The setter stores only 1 or 0.
        bool flag = (uint) *(sbyte*) ((nint) m_holder.GetValue() + 132) > 0U;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return flag;
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        *(sbyte*) ((nint) m_holder.GetValue() + 132) = Convert.ToSByte(value);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      bool flag;
      if (obj == null)
        flag = false;
      else if (!(obj is DisplayRules displayRules))
      {
        flag = false;
      }
      else
      {
        int num1;
        int num2;
        int num3;
        // All six fields must match, and comparison stops at the first mismatch.
        if (!(Symbol == displayRules.Symbol) || !(Order == displayRules.Order) || !(Thousand == displayRules.Thousand) || !(Decimal == displayRules.Decimal) || Precision != displayRules.Precision)
          num1 = 0;
        else
          num1 = DiscountAllowed == displayRules.DiscountAllowed ? 1 : 0;
        if (num1 != 0)
          num2 = 1;
        else
          num2 = 0;
        if (num2 != 0)
          num3 = 1;
        else
          num3 = 0;
        int num4 = num3 != 0 ? 1 : 0;
        bool flag2 = num4 != 0;
        GC.KeepAlive((object) this);
        GC.KeepAlive(obj);
        flag = flag2;
      }
      return flag;
    }
  }

  /// <summary>
  /// View of a native offer batch: an offer list at offset 0 and a nested DisplayRules record at
  /// 16.
  /// </summary>
  [NativeStructInfo(Id = 1662115066U)]
  public class OfferBatch : EkaStruct, IUnknownStruct
  {
    internal OfferBatch(IStructHolder holder) : base(holder, 1662115066U)
    {
    }

    internal unsafe OfferBatch(IStructHolder owner, void* pointer) : base(owner, pointer, 1662115066U)
    {
    }

    protected unsafe OfferBatch(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
    {
    }

    protected OfferBatch(IStructHolder holder, uint id) : base(holder, id)
    {
    }

    internal new unsafe bl.acquisition_offer.OfferBatch* v()
    {
      return (bl.acquisition_offer.OfferBatch*) m_holder.GetValue();
    }

    public unsafe IList<Offer> Offers
    {
      get
      {
        void* pointer = m_holder.GetValue();
        // The offer list starts at the record's base address, so the field reference uses the
        // holder's pointer with no offset.
        kq offers = new kq(new StructHolderFieldReference(m_holder, pointer));
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return offers;
      }
    }

    public unsafe DisplayRules DisplayRules
    {
      get
      {
        bl.acquisition_offer.OfferBatch* srcPtr = (bl.acquisition_offer.OfferBatch*) m_holder.GetValue();
        // The view is built on this batch's holder with a pointer to offset 16, not on a separate
        // record. Each call makes a new view object.
        DisplayRules displayRules = new DisplayRules(m_holder, (void*) ((nint) srcPtr + 16));
        GC.KeepAlive((object) this);
        return displayRules;
      }
      set
      {
        // A null value throws NullReferenceException here, before anything is written. Otherwise
        // the slot at offset 16 and the source record's pointer go to Module1.gaa, and KeepAlive
        // on value keeps the source reachable until that call returns.
        void* pointer = value.m_holder.GetValue();
        Module1.gaa((bl.acquisition_offer.DisplayRules*) ((nint) m_holder.GetValue() + 16), (bl.acquisition_offer.DisplayRules*) pointer);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) value);
        GC.KeepAlive((object) this);
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      bool flag;
      if (obj == null)
        flag = false;
      else if (!(obj is OfferBatch offerBatch))
      {
        flag = false;
      }
      else
      {
        bool flag1;
        bool flag2;
        int num;
        // The offer lists must match element by element and in order through Offer.Equals, which
        // in turn compares each offer's prices. DisplayRules is compared only when the lists
        // match.
        if (!(flag1 = Enumerable.SequenceEqual<Offer>((IEnumerable<Offer>) Offers, (IEnumerable<Offer>) offerBatch.Offers)))
          num = 0;
        else
          num = (flag2 = DisplayRules.Equals((object) offerBatch.DisplayRules)) ? 1 : 0;
        int num1 = num != 0 ? 1 : 0;
        bool flag3 = num1 != 0;
        GC.KeepAlive((object) this);
        GC.KeepAlive(obj);
        flag = flag3;
      }
      return flag;
    }
  }
}
