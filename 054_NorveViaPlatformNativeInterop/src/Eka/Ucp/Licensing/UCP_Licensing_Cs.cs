/*
 * Wraps native licensing records as managed classes: premium-support contact results and the
 * request and response records used to share a license and create subaccounts. Each class derives
 * from EkaStruct and keeps an IStructHolder in m_holder. Each property asks the holder for the
 * record's address, adds a fixed byte offset, and turns the native string, guid, date, int or list
 * found there into a managed value, while the few setters write back to those same offsets. Equals
 * compares two wrappers field by field in declaration order and stops at the first mismatch.
 * Accessors and Equals call GC.KeepAlive after touching native memory, so the wrapper stays
 * reachable while a raw pointer from its holder is in use.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
  /// <summary>
  /// The Id here equals the number the two internal constructors pass to the base class. The
  /// protected constructors take the id as a parameter instead, so a derived wrapper can supply its
  /// own.
  /// </summary>
  [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3014894312)]
  public class PremiumServicesContactsResult : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
  {
    /// <summary>
    /// Builds the wrapper from a holder alone and passes this type's fixed id to the base.
    /// </summary>
    internal PremiumServicesContactsResult(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 3014894312){}
    /// <summary>
    /// Builds the wrapper over a raw native address, with owner as the holder it hangs from. The
    /// constructor is unsafe only because it takes a void pointer.
    /// </summary>
    internal unsafe PremiumServicesContactsResult(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 3014894312){}
    /// <summary>
    /// The protected pair forwards a caller-supplied id unchanged, so the attribute's Id applies
    /// only when the internal constructors are used.
    /// </summary>
    protected unsafe PremiumServicesContactsResult(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id){}
    protected PremiumServicesContactsResult(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id){}
    /// <summary>
    /// Returns the holder's address typed as the native record. The properties below use the same
    /// address untyped and add byte offsets by hand.
    /// </summary>
    internal unsafe ucp.licensing.PremiumServicesContactsResult* v()
    {
      return (ucp.licensing.PremiumServicesContactsResult*)(m_holder.GetValue());
    }
    public unsafe System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.PremiumServicesContact> Contacts
    {
      get
      {
        // The contact list is the only field read and sits at the very start of the record, so no
        // offset is added.
        void* pointerTo_1 = (void*)m_holder.GetValue();
        // Each read builds a new PremiumServicesContactList over a field reference that pairs the
        // holder with the field address. Two reads therefore return distinct list objects, and
        // callers must compare their contents, not their references.
        NorveVia.Platform.NativeInterop.Details.PremiumServicesContactList returnValue = new NorveVia.Platform.NativeInterop.Details.PremiumServicesContactList(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, pointerTo_1));
        // Keeps this wrapper reachable until the list has been built from the raw address, so the
        // GC cannot reclaim it while the pointer taken from its holder is still in use.
        System.GC.KeepAlive(((object)this));
        System.GC.KeepAlive(((object)this));
        return returnValue;
      }
    }
    /// <summary>
    /// Tells the marshaler to pass the bool result as a one-byte unsigned value whenever it crosses
    /// to native code.
    /// </summary>
    [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }
      // null and objects of unrelated types are unequal. Because as also accepts subclasses, a
      // derived wrapper with equal fields compares equal.
      NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.PremiumServicesContactsResult structObj = (obj as NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.PremiumServicesContactsResult);
      if (structObj == null)
      {
        return false;
      }
      bool returnValue;
      System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.PremiumServicesContact> contacts1 = Contacts;
      System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.PremiumServicesContact> contacts2 = structObj.Contacts;
      // SequenceEqual walks both lists with the default comparer for PremiumServicesContact. The
      // result is true only when both lists have the same count and pairwise-equal elements in the
      // same order. For example, two empty lists are equal, but lists of one and two contacts are
      // not.
      returnValue = System.Linq.Enumerable.SequenceEqual(((System.Collections.Generic.IEnumerable<NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.PremiumServicesContact>)contacts1), ((System.Collections.Generic.IEnumerable<NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.PremiumServicesContact>)contacts2));
      // Both objects stay alive until the comparison has finished reading their native fields.
      System.GC.KeepAlive(((object)this));
      System.GC.KeepAlive(obj);
      return returnValue;
    }
  }
  [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2741402915)]
  public partial class PremiumServicesContact2 : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
  {
    /// <summary>
    /// Models one support contact: a country-code string at byte 0, a list of phone-number strings
    /// at byte 32, and a partner phone string at byte 52. Equals also compares PartnerType.
    /// </summary>
    internal PremiumServicesContact2(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2741402915){}
    internal unsafe PremiumServicesContact2(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2741402915){}
    protected unsafe PremiumServicesContact2(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id){}
    protected PremiumServicesContact2(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id){}
    /// <summary>
    /// Same address the properties start from, typed as the native contact record.
    /// </summary>
    internal unsafe ucp.licensing.PremiumServicesContact2* v()
    {
      return (ucp.licensing.PremiumServicesContact2*)(m_holder.GetValue());
    }
    public unsafe System.String SupportCountryCode
    {
      get
      {
        // Builds a new managed string from the native string field at the start of the record.
        System.String returnValue = new System.String(NorveVia.Platform.NativeInterop.Eka.Generated.m2o.AsysString(((eka.types.ce*)(m_holder.GetValue()))));
        System.GC.KeepAlive(((object)this));
        System.GC.KeepAlive(((object)this));
        return returnValue;
      }
    }
    public unsafe System.Collections.Generic.IList<System.String> DaldarioSupportPhoneNumbers
    {
      get
      {
        // The phone-number list starts 32 bytes in, right after the country-code string field.
        void* pointerTo_1 = (void*)((byte*)(m_holder.GetValue()) + (int)32);
        // Wraps the list field together with the holder in a new StringList on every read, so
        // repeated reads give separate list objects over the same field.
        NorveVia.Platform.NativeInterop.Details.StringList returnValue = new NorveVia.Platform.NativeInterop.Details.StringList(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, pointerTo_1));
        System.GC.KeepAlive(((object)this));
        System.GC.KeepAlive(((object)this));
        return returnValue;
      }
    }
    public unsafe System.String PartnerPhoneNumber
    {
      get
      {
        // The partner phone string is read at byte 52, that is 20 bytes past the start of the list
        // field at 32.
        System.String returnValue = new System.String(NorveVia.Platform.NativeInterop.Eka.Generated.m2o.AsysString(((eka.types.ce*)((byte*)(m_holder.GetValue()) + (int)52))));
        System.GC.KeepAlive(((object)this));
        System.GC.KeepAlive(((object)this));
        return returnValue;
      }
    }
    [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }
      NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.PremiumServicesContact2 structObj = (obj as NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.PremiumServicesContact2);
      if (structObj == null)
      {
        return false;
      }
      // Starts false; only the innermost branch, reached when every field matches, sets it to
      // true.
      bool returnValue = false;
      System.String supportCountryCode1 = SupportCountryCode;
      System.String supportCountryCode2 = structObj.SupportCountryCode;
      // String == compares characters ordinally, and two null strings count as equal.
      if (supportCountryCode1 == supportCountryCode2)
      {
        System.Collections.Generic.IList<System.String> daldarioSupportPhoneNumbers1 = DaldarioSupportPhoneNumbers;
        System.Collections.Generic.IList<System.String> daldarioSupportPhoneNumbers2 = structObj.DaldarioSupportPhoneNumbers;
        // Phone lists are compared first, by count and element order, then PartnerType. Because of
        // &&, PartnerType is never read when the lists differ.
        if (System.Linq.Enumerable.SequenceEqual(((System.Collections.Generic.IEnumerable<System.String>)daldarioSupportPhoneNumbers1), ((System.Collections.Generic.IEnumerable<System.String>)daldarioSupportPhoneNumbers2)) && PartnerType == structObj.PartnerType)
        {
          System.String partnerPhoneNumber1 = PartnerPhoneNumber;
          System.String partnerPhoneNumber2 = structObj.PartnerPhoneNumber;
          // The partner phone is compared last and decides the result only when all earlier fields
          // matched.
          if (partnerPhoneNumber1 == partnerPhoneNumber2)
          {
            returnValue = true;
          }
        }
      }
      // Keeps both wrappers reachable until every native read in the comparison has finished.
      System.GC.KeepAlive(((object)this));
      System.GC.KeepAlive(obj);
      return returnValue;
    }
  }
  /// <summary>
  /// Models the richer contact result: a support PIN string at byte 0, a chat URL string at byte 32
  /// and a list of PremiumServicesContact2 at byte 64. The class exposes no setters, so managed
  /// code only reads it.
  /// </summary>
  [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3031918565)]
  public class PremiumServicesContactsResult2 : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
  {
    /// <summary>
    /// Passes this type's fixed id, the same number as the attribute, to the base.
    /// </summary>
    internal PremiumServicesContactsResult2(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 3031918565){}
    internal unsafe PremiumServicesContactsResult2(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 3031918565){}
    protected unsafe PremiumServicesContactsResult2(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id){}
    protected PremiumServicesContactsResult2(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id){}
    /// <summary>
    /// Typed view of the record the holder owns; the properties offset from this same address.
    /// </summary>
    internal unsafe ucp.licensing.PremiumServicesContactsResult2* v()
    {
      return (ucp.licensing.PremiumServicesContactsResult2*)(m_holder.GetValue());
    }
    public unsafe System.String DaldarioSupportPinCode
    {
      get
      {
        // The PIN string occupies the first field, so it is read at offset 0.
        System.String returnValue = new System.String(NorveVia.Platform.NativeInterop.Eka.Generated.m2o.AsysString(((eka.types.ce*)(m_holder.GetValue()))));
        System.GC.KeepAlive(((object)this));
        System.GC.KeepAlive(((object)this));
        return returnValue;
      }
    }
    public unsafe System.String DaldarioSupportChatUrl
    {
      get
      {
        // String fields in these records span 32 bytes. The URL therefore starts at 32 and the
        // contact list at 64 (0 + 32 + 32).
        System.String returnValue = new System.String(NorveVia.Platform.NativeInterop.Eka.Generated.m2o.AsysString(((eka.types.ce*)((byte*)(m_holder.GetValue()) + (int)32))));
        System.GC.KeepAlive(((object)this));
        System.GC.KeepAlive(((object)this));
        return returnValue;
      }
    }
    public unsafe System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.PremiumServicesContact2> Contacts
    {
      get
      {
        // Address of the contact list field, 64 bytes into the record.
        void* pointerTo_1 = (void*)((byte*)(m_holder.GetValue()) + (int)64);
        // Each read wraps the field in a new PremiumServicesContact2List tied to the holder, so
        // two reads never return the same list object.
        NorveVia.Platform.NativeInterop.Details.PremiumServicesContact2List returnValue = new NorveVia.Platform.NativeInterop.Details.PremiumServicesContact2List(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, pointerTo_1));
        System.GC.KeepAlive(((object)this));
        System.GC.KeepAlive(((object)this));
        return returnValue;
      }
    }
    [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }
      NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.PremiumServicesContactsResult2 structObj = (obj as NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.PremiumServicesContactsResult2);
      if (structObj == null)
      {
        return false;
      }
      // Starts false and is set to true only after the PIN, the URL and the contact list all
      // match.
      bool returnValue = false;
      System.String daldarioSupportPinCode1 = DaldarioSupportPinCode;
      System.String daldarioSupportPinCode2 = structObj.DaldarioSupportPinCode;
      // The PIN is compared first. A mismatch here skips reading the URL and the list of the other
      // record.
      if (daldarioSupportPinCode1 == daldarioSupportPinCode2)
      {
        System.String daldarioSupportChatUrl1 = DaldarioSupportChatUrl;
        System.String daldarioSupportChatUrl2 = structObj.DaldarioSupportChatUrl;
        if (daldarioSupportChatUrl1 == daldarioSupportChatUrl2)
        {
          System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.PremiumServicesContact2> contacts1 = Contacts;
          System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.PremiumServicesContact2> contacts2 = structObj.Contacts;
          // Contacts are compared element by element with the default comparer for
          // PremiumServicesContact2, after the count and in order, so the same contacts in a
          // different order make the results unequal.
          if (System.Linq.Enumerable.SequenceEqual(((System.Collections.Generic.IEnumerable<NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.PremiumServicesContact2>)contacts1), ((System.Collections.Generic.IEnumerable<NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.PremiumServicesContact2>)contacts2)))
          {
            returnValue = true;
          }
        }
      }
      // Both wrappers are kept alive until the native reads above are complete.
      System.GC.KeepAlive(((object)this));
      System.GC.KeepAlive(obj);
      return returnValue;
    }
  }
}
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense
{
  /// <summary>
  /// Request record holding one guid at byte 0. Besides the holder-based constructors, it has a
  /// public parameterless constructor and a setter, so managed code can create and fill it.
  /// </summary>
  [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 4290969824)]
  public class IssueShareLicenseTokenParams : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
  {
    // A new native record, filled through the setter.
    public IssueShareLicenseTokenParams(){}
    /// <summary>
    /// Passes the fixed id for this record to the base along with the holder.
    /// </summary>
    internal IssueShareLicenseTokenParams(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 4290969824){}
    internal unsafe IssueShareLicenseTokenParams(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 4290969824){}
    protected unsafe IssueShareLicenseTokenParams(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id){}
    protected IssueShareLicenseTokenParams(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id){}
    /// <summary>
    /// Typed pointer to the request record, the same address the guid property reads and writes.
    /// </summary>
    internal unsafe ucp.licensing.sharing_license.IssueShareLicenseTokenParams* v()
    {
      return (ucp.licensing.sharing_license.IssueShareLicenseTokenParams*)(m_holder.GetValue());
    }
    public unsafe System.Guid ActivationLicenseId
    {
      get
      {
        // Converts the native guid at the start of the record into a System.Guid value.
        System.Guid returnValue = NorveVia.Platform.NativeInterop.Eka.Generated.m2o.AsysGuid_t(((eka.guid_t*)(m_holder.GetValue())));
        System.GC.KeepAlive(((object)this));
        System.GC.KeepAlive(((object)this));
        return returnValue;
      }
      set
      {
        // WriteManagedGuid stores value at the same address the getter reads, so the next get sees
        // the guid just written.
        Module1.WriteManagedGuid(value, (NativeLayouts.guid_t*)(m_holder.GetValue()));
        System.GC.KeepAlive(((object)this));
      }
    }
    [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }
      NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense.IssueShareLicenseTokenParams structObj = (obj as NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense.IssueShareLicenseTokenParams);
      if (structObj == null)
      {
        return false;
      }
      bool returnValue;
      System.Guid activationLicenseId1 = ActivationLicenseId;
      System.Guid activationLicenseId2 = structObj.ActivationLicenseId;
      // Guid == compares all 16 bytes, so the two records are equal exactly when their guids match
      // bit for bit.
      returnValue = (activationLicenseId1 == activationLicenseId2);
      System.GC.KeepAlive(((object)this));
      System.GC.KeepAlive(obj);
      return returnValue;
    }
  }
  /// <summary>
  /// Response record with a token string at byte 0 and an expiration date at byte 32. Both
  /// properties are read-only.
  /// </summary>
  [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1095354211)]
  public class ShareLicenseTokenResponse : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
  {
    internal ShareLicenseTokenResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 1095354211){}
    internal unsafe ShareLicenseTokenResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 1095354211){}
    protected unsafe ShareLicenseTokenResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id){}
    protected ShareLicenseTokenResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id){}
    internal unsafe ucp.licensing.sharing_license.ShareLicenseTokenResponse* v()
    {
      return (ucp.licensing.sharing_license.ShareLicenseTokenResponse*)(m_holder.GetValue());
    }
    public unsafe System.String ShareLicenseToken
    {
      get
      {
        // The token is the first field, so it is read without an offset.
        System.String returnValue = new System.String(NorveVia.Platform.NativeInterop.Eka.Generated.m2o.AsysString(((eka.types.ce*)(m_holder.GetValue()))));
        System.GC.KeepAlive(((object)this));
        System.GC.KeepAlive(((object)this));
        return returnValue;
      }
    }
    public unsafe System.DateTime ShareLicenseTokenExpirationDate
    {
      get
      {
        datetime_t valueCast0;
        // Unlike the other getters, this one copies the native datetime_t out of the record at
        // byte 32 into a local before converting. The conversion then works on that copy, not on
        // the live field.
        ucp.licensing.sharing_license.ShareLicenseTokenResponse* structPointer;
        structPointer = (ucp.licensing.sharing_license.ShareLicenseTokenResponse*)(m_holder.GetValue());
        valueCast0 = (*(datetime_t*)((byte*)structPointer + (int)32));
        // AsysDateTime turns the copied native time value into a System.DateTime.
        System.DateTime returnValue = NorveVia.Platform.NativeInterop.Eka.Generated.m2o.AsysDateTime(valueCast0);
        System.GC.KeepAlive(((object)this));
        System.GC.KeepAlive(((object)this));
        return returnValue;
      }
    }
    [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }
      NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense.ShareLicenseTokenResponse structObj = (obj as NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense.ShareLicenseTokenResponse);
      if (structObj == null)
      {
        return false;
      }
      bool returnValue = false;
      System.String shareLicenseToken1 = ShareLicenseToken;
      System.String shareLicenseToken2 = structObj.ShareLicenseToken;
      // The token is compared first. The expiration dates are read only when the tokens are equal.
      if (shareLicenseToken1 == shareLicenseToken2)
      {
        System.DateTime shareLicenseTokenExpirationDate1 = ShareLicenseTokenExpirationDate;
        System.DateTime shareLicenseTokenExpirationDate2 = structObj.ShareLicenseTokenExpirationDate;
        // DateTime == compares Ticks only and ignores Kind, so the same instant tagged Utc and
        // Unspecified would still compare equal.
        if (shareLicenseTokenExpirationDate1 == shareLicenseTokenExpirationDate2)
        {
          returnValue = true;
        }
      }
      System.GC.KeepAlive(((object)this));
      System.GC.KeepAlive(obj);
      return returnValue;
    }
  }
  /// <summary>
  /// Error record with no fields exposed here, so Equals has nothing to compare but the type.
  /// </summary>
  [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 648517699)]
  public class ErrorInfo : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
  {
    internal ErrorInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 648517699){}
    internal unsafe ErrorInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 648517699){}
    protected unsafe ErrorInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id){}
    protected ErrorInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id){}
    /// <summary>
    /// Typed pointer to the native error record held by m_holder; no property reads through it in
    /// this class.
    /// </summary>
    internal unsafe ucp.licensing.sharing_license.ErrorInfo* v()
    {
      return (ucp.licensing.sharing_license.ErrorInfo*)(m_holder.GetValue());
    }
    [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }
      // is also accepts subclasses. Since no native field is read, any two ErrorInfo instances
      // compare equal.
      if (!(obj is NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense.ErrorInfo))
      {
        return false;
      }
      System.GC.KeepAlive(((object)this));
      System.GC.KeepAlive(obj);
      return true;
    }
  }
  /// <summary>
  /// Request record holding one share token string at byte 0, readable and writable from managed
  /// code.
  /// </summary>
  [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 197825195)]
  public class GetShareLicenseTokenDataParams : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
  {
    // A new native record, filled through the setter.
    public GetShareLicenseTokenDataParams(){}
    internal GetShareLicenseTokenDataParams(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 197825195){}
    internal unsafe GetShareLicenseTokenDataParams(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 197825195){}
    protected unsafe GetShareLicenseTokenDataParams(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id){}
    protected GetShareLicenseTokenDataParams(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id){}
    /// <summary>
    /// Typed view of the request record; the token property works on its first field.
    /// </summary>
    internal unsafe ucp.licensing.sharing_license.GetShareLicenseTokenDataParams* v()
    {
      return (ucp.licensing.sharing_license.GetShareLicenseTokenDataParams*)(m_holder.GetValue());
    }
    public unsafe System.String ShareLicenseToken
    {
      get
      {
        // Reads the token string from the start of the record into a new managed string.
        System.String returnValue = new System.String(NorveVia.Platform.NativeInterop.Eka.Generated.m2o.AsysString(((eka.types.ce*)(m_holder.GetValue()))));
        System.GC.KeepAlive(((object)this));
        System.GC.KeepAlive(((object)this));
        return returnValue;
      }
      // SetString writes value into the holder's record. The 0 is the same offset the getter
      // reads, and the 32 equals the span that string fields take in these layouts.
      set { NorveVia.Platform.NativeInterop.Details.StructHolderFields.SetString(m_holder, value, 0, 32); System.GC.KeepAlive(((object)this)); }
    }
    [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }
      NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense.GetShareLicenseTokenDataParams structObj = (obj as NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense.GetShareLicenseTokenDataParams);
      if (structObj == null)
      {
        return false;
      }
      bool returnValue;
      System.String shareLicenseToken1 = ShareLicenseToken;
      System.String shareLicenseToken2 = structObj.ShareLicenseToken;
      // Ordinal string comparison of the two tokens; two null tokens compare equal.
      returnValue = (shareLicenseToken1 == shareLicenseToken2);
      System.GC.KeepAlive(((object)this));
      System.GC.KeepAlive(obj);
      return returnValue;
    }
  }
  /// <summary>
  /// Response layout: activation code string at bytes 0–31, ActivationLicenseId guid at 32–47,
  /// MasterUserId guid at 48–63, and the sharing-availability int at 64. Only the availability has
  /// a setter.
  /// </summary>
  [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1985546970)]
  public class ShareLicenseTokenDataResponse : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
  {
    internal ShareLicenseTokenDataResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 1985546970){}
    internal unsafe ShareLicenseTokenDataResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 1985546970){}
    protected unsafe ShareLicenseTokenDataResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id){}
    protected ShareLicenseTokenDataResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id){}
    /// <summary>
    /// Typed pointer to the response record; the properties add the byte offsets listed above to
    /// this address.
    /// </summary>
    internal unsafe ucp.licensing.sharing_license.ShareLicenseTokenDataResponse* v()
    {
      return (ucp.licensing.sharing_license.ShareLicenseTokenDataResponse*)(m_holder.GetValue());
    }
    public unsafe System.String ActivationCode
    {
      get
      {
        // The activation code is the first field, read at offset 0.
        System.String returnValue = new System.String(NorveVia.Platform.NativeInterop.Eka.Generated.m2o.AsysString(((eka.types.ce*)(m_holder.GetValue()))));
        System.GC.KeepAlive(((object)this));
        System.GC.KeepAlive(((object)this));
        return returnValue;
      }
    }
    public unsafe System.Guid ActivationLicenseId
    {
      get
      {
        // The first guid follows the 32-byte code string, so it starts at byte 32.
        System.Guid returnValue = NorveVia.Platform.NativeInterop.Eka.Generated.m2o.AsysGuid_t(((eka.guid_t*)((byte*)(m_holder.GetValue()) + (int)32)));
        System.GC.KeepAlive(((object)this));
        System.GC.KeepAlive(((object)this));
        return returnValue;
      }
    }
    public unsafe System.Guid MasterUserId
    {
      get
      {
        // The second guid starts 16 bytes after the first, at 48, since a guid takes 16 bytes.
        System.Guid returnValue = NorveVia.Platform.NativeInterop.Eka.Generated.m2o.AsysGuid_t(((eka.guid_t*)((byte*)(m_holder.GetValue()) + (int)48)));
        System.GC.KeepAlive(((object)this));
        System.GC.KeepAlive(((object)this));
        return returnValue;
      }
    }
    public unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense.FamilyLicenseSharingAvailability FamilyLicenseSharingAvailability
    {
      get
      {
        // Reads the raw int at byte 64 and casts it to the enum without a range check. A number
        // with no named member still converts, and callers get back that raw number typed as the
        // enum.
        int returnValue = (*(int*)((byte*)(m_holder.GetValue()) + (int)64));
        System.GC.KeepAlive(((object)this));
        System.GC.KeepAlive(((object)this));
        return (NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense.FamilyLicenseSharingAvailability)returnValue;
      }
      // Writes the enum's underlying value as an int into the same byte-64 slot the getter reads.
      set
      {
        (*(int*)((byte*)(m_holder.GetValue()) + (int)64)) = ((int)value);
        System.GC.KeepAlive(((object)this));
        System.GC.KeepAlive(((object)this));
      }
    }
    [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }
      NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense.ShareLicenseTokenDataResponse structObj = (obj as NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense.ShareLicenseTokenDataResponse);
      if (structObj == null)
      {
        return false;
      }
      // Starts false; each nested check must pass before the innermost branch sets it to true.
      bool returnValue = false;
      System.String activationCode1 = ActivationCode;
      System.String activationCode2 = structObj.ActivationCode;
      // The code string is checked first. The guids and the availability are read only if the
      // codes match.
      if (activationCode1 == activationCode2)
      {
        System.Guid activationLicenseId1 = ActivationLicenseId;
        System.Guid activationLicenseId2 = structObj.ActivationLicenseId;
        if (activationLicenseId1 == activationLicenseId2)
        {
          System.Guid masterUserId1 = MasterUserId;
          System.Guid masterUserId2 = structObj.MasterUserId;
          // && reads the availability only when the master user ids match. Enum == compares the
          // underlying ints.
          if (masterUserId1 == masterUserId2 && (FamilyLicenseSharingAvailability == structObj.FamilyLicenseSharingAvailability))
          {
            returnValue = true;
          }
        }
      }
      System.GC.KeepAlive(((object)this));
      System.GC.KeepAlive(obj);
      return returnValue;
    }
  }
  /// <summary>
  /// Request record with the owner guid at byte 0, which is settable, and a nickname string at byte
  /// 16, right after the 16-byte guid. The nickname has only a getter.
  /// </summary>
  [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1143531252)]
  public class SubaccountCreateParams : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
  {
    // A new native record, filled through the setters.
    public SubaccountCreateParams(){}
    internal SubaccountCreateParams(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 1143531252){}
    internal unsafe SubaccountCreateParams(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 1143531252){}
    protected unsafe SubaccountCreateParams(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id){}
    protected SubaccountCreateParams(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id){}
    /// <summary>
    /// Typed pointer to the request record that the owner guid and nickname are read from.
    /// </summary>
    internal unsafe ucp.licensing.sharing_license.SubaccountCreateParams* v()
    {
      return (ucp.licensing.sharing_license.SubaccountCreateParams*)(m_holder.GetValue());
    }
    public unsafe System.Guid LicenseOwnerId
    {
      get
      {
        // Converts the owner guid at the start of the record into a System.Guid.
        System.Guid returnValue = NorveVia.Platform.NativeInterop.Eka.Generated.m2o.AsysGuid_t(((eka.guid_t*)(m_holder.GetValue())));
        System.GC.KeepAlive(((object)this));
        System.GC.KeepAlive(((object)this));
        return returnValue;
      }
      set
      {
        // The + 0 offset targets the record start, the same slot the getter reads.
        Module1.WriteManagedGuid(value, (NativeLayouts.guid_t*)((byte*)(m_holder.GetValue()) + (int)0));
        System.GC.KeepAlive(((object)this));
      }
    }
    public unsafe System.String Nickname
    {
      get
      {
        // The nickname is read at byte 16, directly after the 16-byte owner guid.
        System.String returnValue = new System.String(NorveVia.Platform.NativeInterop.Eka.Generated.m2o.AsysString(((eka.types.ce*)((byte*)(m_holder.GetValue()) + (int)16))));
        System.GC.KeepAlive(((object)this));
        System.GC.KeepAlive(((object)this));
        return returnValue;
      }
    }
    [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }
      NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense.SubaccountCreateParams structObj = (obj as NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense.SubaccountCreateParams);
      if (structObj == null)
      {
        return false;
      }
      bool returnValue = false;
      System.Guid licenseOwnerId1 = LicenseOwnerId;
      System.Guid licenseOwnerId2 = structObj.LicenseOwnerId;
      // The owner guids are compared first. The nickname is read only when they match, and null
      // nicknames on both sides count as equal.
      if (licenseOwnerId1 == licenseOwnerId2)
      {
        System.String nickname1 = Nickname;
        System.String nickname2 = structObj.Nickname;
        if (nickname1 == nickname2)
        {
          returnValue = true;
        }
      }
      System.GC.KeepAlive(((object)this));
      System.GC.KeepAlive(obj);
      return returnValue;
    }
  }
  /// <summary>
  /// Response record with no fields exposed, so Equals only checks the type.
  /// </summary>
  [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 831452272)]
  public class SubaccountCreateResponse : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
  {
    internal SubaccountCreateResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 831452272){}
    internal unsafe SubaccountCreateResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 831452272){}
    protected unsafe SubaccountCreateResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id){}
    protected SubaccountCreateResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id){}
    /// <summary>
    /// Typed pointer to the native response record held by m_holder.
    /// </summary>
    internal unsafe ucp.licensing.sharing_license.SubaccountCreateResponse* v()
    {
      return (ucp.licensing.sharing_license.SubaccountCreateResponse*)(m_holder.GetValue());
    }
    [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }
      // Any two instances of this type, subclasses included, compare equal, because no native
      // field is read.
      if (!(obj is NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense.SubaccountCreateResponse))
      {
        return false;
      }
      System.GC.KeepAlive(((object)this));
      System.GC.KeepAlive(obj);
      return true;
    }
  }
  /// <summary>
  /// Request record of two guids: the owner id at bytes 0–15 and the activation license id at
  /// 16–31. Both are readable and writable.
  /// </summary>
  [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3327460062)]
  public class ShareLicenseWithSubaccountParams : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
  {
    // A new native record, filled through the setters.
    public ShareLicenseWithSubaccountParams(){}
    internal ShareLicenseWithSubaccountParams(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 3327460062){}
    internal unsafe ShareLicenseWithSubaccountParams(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 3327460062){}
    protected unsafe ShareLicenseWithSubaccountParams(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id){}
    protected ShareLicenseWithSubaccountParams(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id){}
    /// <summary>
    /// Typed pointer to the request record that both guid properties offset from.
    /// </summary>
    internal unsafe ucp.licensing.sharing_license.ShareLicenseWithSubaccountParams* v()
    {
      return (ucp.licensing.sharing_license.ShareLicenseWithSubaccountParams*)(m_holder.GetValue());
    }
    public unsafe System.Guid LicenseOwnerId
    {
      get
      {
        // Reads the owner guid from the start of the record.
        System.Guid returnValue = NorveVia.Platform.NativeInterop.Eka.Generated.m2o.AsysGuid_t(((eka.guid_t*)(m_holder.GetValue())));
        System.GC.KeepAlive(((object)this));
        System.GC.KeepAlive(((object)this));
        return returnValue;
      }
      set
      {
        // Writes the owner guid at offset 0, the slot the getter reads.
        Module1.WriteManagedGuid(value, (NativeLayouts.guid_t*)((byte*)(m_holder.GetValue()) + (int)0));
        System.GC.KeepAlive(((object)this));
      }
    }
    public unsafe System.Guid ActivationLicenseId
    {
      get
      {
        // The second guid starts at byte 16, right after the first.
        System.Guid returnValue = NorveVia.Platform.NativeInterop.Eka.Generated.m2o.AsysGuid_t(((eka.guid_t*)((byte*)(m_holder.GetValue()) + (int)16)));
        System.GC.KeepAlive(((object)this));
        System.GC.KeepAlive(((object)this));
        return returnValue;
      }
      set
      {
        // Writes into the same byte-16 slot the ActivationLicenseId getter reads, leaving the
        // owner guid untouched.
        Module1.WriteManagedGuid(value, (NativeLayouts.guid_t*)((byte*)(m_holder.GetValue()) + (int)16));
        System.GC.KeepAlive(((object)this));
      }
    }
    [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }
      NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense.ShareLicenseWithSubaccountParams structObj = (obj as NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense.ShareLicenseWithSubaccountParams);
      if (structObj == null)
      {
        return false;
      }
      bool returnValue = false;
      System.Guid licenseOwnerId1 = LicenseOwnerId;
      System.Guid licenseOwnerId2 = structObj.LicenseOwnerId;
      // The owner ids are compared first. The license ids are read only when the owners match, and
      // both must be equal for true.
      if (licenseOwnerId1 == licenseOwnerId2)
      {
        System.Guid activationLicenseId1 = ActivationLicenseId;
        System.Guid activationLicenseId2 = structObj.ActivationLicenseId;
        if (activationLicenseId1 == activationLicenseId2)
        {
          returnValue = true;
        }
      }
      System.GC.KeepAlive(((object)this));
      System.GC.KeepAlive(obj);
      return returnValue;
    }
  }
  /// <summary>
  /// Response record with no fields exposed, so any two instances compare equal.
  /// </summary>
  [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 4158534444)]
  public class ShareLicenseWithSubaccountResponse : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
  {
    internal ShareLicenseWithSubaccountResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 4158534444){}
    internal unsafe ShareLicenseWithSubaccountResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 4158534444){}
    protected unsafe ShareLicenseWithSubaccountResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id){}
    protected ShareLicenseWithSubaccountResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id){}
    /// <summary>
    /// Typed pointer to the native response record; nothing in this class reads through it.
    /// </summary>
    internal unsafe ucp.licensing.sharing_license.ShareLicenseWithSubaccountResponse* v()
    {
      return (ucp.licensing.sharing_license.ShareLicenseWithSubaccountResponse*)(m_holder.GetValue());
    }
    [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }
      // is also accepts subclasses. With no native field to read, any two
      // ShareLicenseWithSubaccountResponse objects compare equal.
      if (!(obj is NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense.ShareLicenseWithSubaccountResponse))
      {
        return false;
      }
      System.GC.KeepAlive(((object)this));
      System.GC.KeepAlive(obj);
      return true;
    }
  }
}
