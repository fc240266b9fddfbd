/*
 * Wraps native settings structs as managed classes, each built on a shared struct holder and a raw
 * pointer that GetNativeValue returns. Each property getter shown here reads at the struct's own
 * base address, so each one maps the first field of its native layout. Strings and an enum are
 * read or written in place. Nested structs and vectors come back as new wrapper or list objects
 * built from the same holder and the same address. Every native access is followed by GC.KeepAlive
 * so the wrapper stays reachable until its pointer has been used. Each Equals override compares
 * the object field by field and stops at the first mismatch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
  /// <summary>
  /// Class ksc_settings_compatibility.SettingsRecord11 represents 'struct policy_value&lt;std::vector&lt;application_settings::principal_allowed_areas &gt; &gt;'.<br/>
  /// </summary>
  [NativeStructInfo(Id = 2246196281)]
  public partial class PrincipalAllowedAreasPolicy : EkaStruct, IUnknownStruct
  {
    #region Constructors
    
    /// <summary>
    /// Binds the wrapper to a holder with the fixed type id 2246196281, the same number as the
    /// NativeStructInfo Id above; if one of the two changes, the other must change with it.
    /// </summary>
    internal PrincipalAllowedAreasPolicy(IStructHolder holder) : base(holder,2246196281)
    {
    }
    
    /// <summary>
    /// Same fixed id as the holder-only overload, but this one also takes a raw pointer to the
    /// native struct, which is handed to the base as is.
    /// </summary>
    internal unsafe PrincipalAllowedAreasPolicy(IStructHolder owner, void* pointer) : base(owner,pointer,2246196281)
    {
    }
    
    /// <summary>
    /// The protected overloads let a derived wrapper pass its own type id in place of this class's
    /// fixed one.
    /// </summary>
    protected unsafe PrincipalAllowedAreasPolicy(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
    {
    }

    protected PrincipalAllowedAreasPolicy(IStructHolder holder, uint id) : base(holder, id)
    {
    }
    #endregion
    
    /// <summary>
    /// Casts the untyped pointer from GetNativeValue to the typed native layout; nothing here
    /// checks that the memory really has that layout.
    /// </summary>
    internal unsafe ksc_settings_compatibility.SettingsRecord11* GetNativePointer()
    {
      return (ksc_settings_compatibility.SettingsRecord11*) GetNativeValue();
    }
    
    /// <summary>
    /// Property NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PrincipalAllowedAreasPolicy.Value represents the field 'value' of the native type 'ksc_settings_compatibility::SettingsRecord11'.<br/>
    /// </summary>
    public unsafe System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.PrincipalAllowedAreas> Value
    {
      get
      {
        // The vector is the first field, so the list reference is built from the base pointer with
        // no offset added.
        void* structPtr = this.GetNativeValue();
        // A new list object is created on every get and shares m_holder with this wrapper, so two
        // reads give two distinct objects; compare them by contents, not by reference.
        var result = new NorveVia.Platform.NativeInterop.Details.PrincipalAllowedAreasList(new StructHolderFieldReference(this.m_holder, structPtr));
        // Keeps this wrapper reachable until the raw pointer has been handed to the list, so it
        // cannot be collected between GetNativeValue and the constructor call.
        GC.KeepAlive(this);
        return result;
      }
    }

    public override bool Equals(object obj)
    {
      // Null is never equal. The 'as' cast below also rejects any object that is neither this type
      // nor derived from it.
      if (obj == null)
        return false;

      var other = obj as PrincipalAllowedAreasPolicy;

      if (other == null)
        return false;

      bool result;
      
      // SequenceEqual walks both lists in order and compares elements with their Equals override,
      // so the lists must have the same length and match at every index; two empty lists count as
      // equal. Because && short-circuits, Mandatory and Locked are read only when the lists match.
      if (Value.SequenceEqual(other.Value)
        && Mandatory == other.Mandatory
        && Locked == other.Locked
        )
        result = true;
      else
        result = false;
      
      // Holds both objects alive until every property read above has finished with native memory;
      // obj is the same instance as other.
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);

      return result;
    }
  }
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
  /// <summary>
  /// Class ksc_settings_compatibility.ApplicationSettings.CustomProtectionSettings represents 'struct custom_protection_settings'.<br/>
  /// </summary>
  [NativeStructInfo(Id = 1288673330)]
  public partial class CustomProtectionSettings : EkaStruct, IUnknownStruct
  {
    #region Constructors
    
    /// <summary>
    /// The id passed to the base must match this class's NativeStructInfo Id of 1288673330.
    /// </summary>
    internal CustomProtectionSettings(IStructHolder holder) : base(holder,1288673330)
    {
    }
    
    internal unsafe CustomProtectionSettings(IStructHolder owner, void* pointer) : base(owner,pointer,1288673330)
    {
    }
    
    /// <summary>
    /// Lets a subclass reuse this layout under its own type id.
    /// </summary>
    protected unsafe CustomProtectionSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
    {
    }

    protected CustomProtectionSettings(IStructHolder holder, uint id) : base(holder, id)
    {
    }
    #endregion
    
    /// <summary>
    /// A typed view of the same address that Login reads from, with no layout check.
    /// </summary>
    internal unsafe ksc_settings_compatibility.ApplicationSettings.CustomProtectionSettings* GetNativePointer()
    {
      return (ksc_settings_compatibility.ApplicationSettings.CustomProtectionSettings*) GetNativeValue();
    }
    
    /// <summary>
    /// Property NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.CustomProtectionSettings.Login represents the field 'login' of the native type 'ksc_settings_compatibility.ApplicationSettings::CustomProtectionSettings'.<br/>
    /// </summary>
    public unsafe string Login
    {
      get
      {
        // Login is the char buffer at the struct's base. ReadNativeChars pulls its characters out
        // and a new managed string is built from them, so each get returns a snapshot that later
        // native writes do not change.
        string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)this.GetNativeValue()));
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        // Writes the managed string back into the same base buffer through WriteNativeChars. How
        // null or an over-long value is handled is left to that helper.
        Module1.WriteNativeChars((NativeLayouts.types.NativeCharBuffer*)this.GetNativeValue(), value);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Compares the three string members and the AllowedAreas member of two instances.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      var other = obj as CustomProtectionSettings;

      if (other == null)
        return false;

      bool result;
      
      // String == is an ordinal, case-sensitive comparison that treats two nulls as equal.
      // AllowedAreas is compared through its own Equals, so what counts as equal there depends on
      // that type.
      if (Login == other.Login
        && PasswordHash == other.PasswordHash
        && PasswordSalt == other.PasswordSalt
        && AllowedAreas.Equals(other.AllowedAreas)
        )
        result = true;
      else
        result = false;
      
      // Keeps both wrappers reachable until all the string reads above have finished.
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);

      return result;
    }
  }
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
  /// <summary>
  /// Class ksc_settings_compatibility.SettingsRecord08 represents 'struct policy_value&lt;std::vector&lt;application_settings::custom_protection_settings &gt; &gt;'.<br/>
  /// </summary>
  [NativeStructInfo(Id = 4013275715)]
  public partial class PolicyValueef35ba43 : EkaStruct, IUnknownStruct
  {
    #region Constructors
    
    /// <summary>
    /// Fixed type id 4013275715, matching the NativeStructInfo Id; the layout is a policy value
    /// wrapping a vector of custom protection settings.
    /// </summary>
    internal PolicyValueef35ba43(IStructHolder holder) : base(holder,4013275715)
    {
    }
    
    internal unsafe PolicyValueef35ba43(IStructHolder owner, void* pointer) : base(owner,pointer,4013275715)
    {
    }
    
    /// <summary>
    /// The protected overloads let a subclass substitute its own id.
    /// </summary>
    protected unsafe PolicyValueef35ba43(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
    {
    }

    protected PolicyValueef35ba43(IStructHolder holder, uint id) : base(holder, id)
    {
    }
    #endregion
    
    /// <summary>
    /// Reinterprets the base pointer as the native record layout without checking it.
    /// </summary>
    internal unsafe ksc_settings_compatibility.SettingsRecord08* GetNativePointer()
    {
      return (ksc_settings_compatibility.SettingsRecord08*) GetNativeValue();
    }
    
    /// <summary>
    /// Property NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValueef35ba43.Value represents the field 'value' of the native type 'ksc_settings_compatibility::SettingsRecord08'.<br/>
    /// </summary>
    public unsafe System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.CustomProtectionSettings> Value
    {
      get
      {
        // The vector is the first field of the record, so the base pointer is used as its address.
        void* structPtr = this.GetNativeValue();
        // Builds a new CustomProtectionSettingsList on every get from the shared holder and that
        // address. Its elements are CustomProtectionSettings wrappers, so Equals below falls back
        // to their field-by-field comparison.
        var result = new NorveVia.Platform.NativeInterop.Details.CustomProtectionSettingsList(new StructHolderFieldReference(this.m_holder, structPtr));
        // Holds the wrapper until the list has taken the pointer.
        GC.KeepAlive(this);
        return result;
      }
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      var other = obj as PolicyValueef35ba43;

      if (other == null)
        return false;

      bool result;
      
      // Order matters: two policies with the same entries in a different sequence are unequal.
      // Mandatory and Locked must also match.
      if (Value.SequenceEqual(other.Value)
        && Mandatory == other.Mandatory
        && Locked == other.Locked
        )
        result = true;
      else
        result = false;
      
      // Keeps both objects reachable until the element comparisons above have read native memory.
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);

      return result;
    }
  }
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
  /// <summary>
  /// Class ksc_settings_compatibility.SmallBlock04 represents 'struct policy_value&lt;application_settings::how_long_store_expired_password &gt;'.<br/>
  /// </summary>
  [NativeStructInfo(Id = 1899801950)]
  public partial class PolicyValue713cad5e : EkaStruct, IUnknownStruct
  {
    #region Constructors
    
    /// <summary>
    /// Type id 1899801950 must agree with the NativeStructInfo Id on this class.
    /// </summary>
    internal PolicyValue713cad5e(IStructHolder holder) : base(holder,1899801950)
    {
    }
    
    internal unsafe PolicyValue713cad5e(IStructHolder owner, void* pointer) : base(owner,pointer,1899801950)
    {
    }
    
    /// <summary>
    /// The protected overloads let a derived wrapper reuse this layout under another id.
    /// </summary>
    protected unsafe PolicyValue713cad5e(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
    {
    }

    protected PolicyValue713cad5e(IStructHolder holder, uint id) : base(holder, id)
    {
    }
    #endregion
    
    /// <summary>
    /// Typed view of the base address that the Value property reads and writes as an int.
    /// </summary>
    internal unsafe ksc_settings_compatibility.SmallBlock04* GetNativePointer()
    {
      return (ksc_settings_compatibility.SmallBlock04*) GetNativeValue();
    }
    
    /// <summary>
    /// Property NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue713cad5e.Value represents the field 'value' of the native type 'ksc_settings_compatibility::SmallBlock04'.<br/>
    /// </summary>
    public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.HowLongStoreExpiredPassword Value
    {
      get
      {
        // The enum is stored as a 32-bit int at the struct's base and cast on read; a number with
        // no named enum member still comes back as that raw value.
        int result = *(int*) this.GetNativeValue();
        GC.KeepAlive(this);
        // The cast happens after KeepAlive because it touches only the local copy, not native
        // memory.
        return (NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.HowLongStoreExpiredPassword) result;
      }
      // Writes the enum's number as a 32-bit int in place. No range check is made, so any value
      // cast to the enum type is stored as it is.
      set
      {
        *(int*)this.GetNativeValue() = (int)value;
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Compares the enum value together with Mandatory and Locked.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      var other = obj as PolicyValue713cad5e;

      if (other == null)
        return false;

      bool result;
      
      // Value compares by the enums' numbers, so equal numbers match even if the two were written
      // through different named members.
      if (Value == other.Value
        && Mandatory == other.Mandatory
        && Locked == other.Locked
        )
        result = true;
      else
        result = false;
      
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);

      return result;
    }
  }
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
  /// <summary>
  /// Class ksc_settings_compatibility.ApplicationSettings.PasswordProtection represents 'struct password_protection'.<br/>
  /// </summary>
  [NativeStructInfo(Id = 3991397183)]
  public partial class PasswordProtection : EkaStruct, IUnknownStruct
  {
    #region Constructors
    
    /// <summary>
    /// Fixed type id 3991397183, the same as this class's NativeStructInfo Id.
    /// </summary>
    internal PasswordProtection(IStructHolder holder) : base(holder,3991397183)
    {
    }
    
    internal unsafe PasswordProtection(IStructHolder owner, void* pointer) : base(owner,pointer,3991397183)
    {
    }
    
    /// <summary>
    /// The protected overloads take the id from a subclass.
    /// </summary>
    protected unsafe PasswordProtection(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
    {
    }

    protected PasswordProtection(IStructHolder holder, uint id) : base(holder, id)
    {
    }
    #endregion
    
    /// <summary>
    /// Casts the base address to the password protection layout without validating it.
    /// </summary>
    internal unsafe ksc_settings_compatibility.ApplicationSettings.PasswordProtection* GetNativePointer()
    {
      return (ksc_settings_compatibility.ApplicationSettings.PasswordProtection*) GetNativeValue();
    }
    
    /// <summary>
    /// Property NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.PasswordProtection.Login represents the field 'login' of the native type 'ksc_settings_compatibility.ApplicationSettings::PasswordProtection'.<br/>
    /// </summary>
    public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 Login
    {
      get
      {
        // Login is a nested struct at offset zero, so the base pointer itself is the address of
        // that field.
        var structPtr = (ksc_settings_compatibility.ApplicationSettings.PasswordProtection*)this.GetNativeValue();
        // Each get returns a new PolicyValuebc6f0338 wrapper that shares m_holder and points into
        // this struct's memory.
        var result = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338(this.m_holder, structPtr);
        GC.KeepAlive(this);
        return result;
      }
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      var other = obj as PasswordProtection;

      if (other == null)
        return false;

      bool result;
      
      // All seven members must match. Each one is compared through its own Equals, so nested
      // policy values compare by their contents, and the chain stops at the first member that
      // differs.
      if (Login.Equals(other.Login)
        && PasswordHash.Equals(other.PasswordHash)
        && PasswordSalt.Equals(other.PasswordSalt)
        && Areas.Equals(other.Areas)
        && Acl.Equals(other.Acl)
        && CustomProtection.Equals(other.CustomProtection)
        && HowLongStoreExpiredPassword.Equals(other.HowLongStoreExpiredPassword)
        )
        result = true;
      else
        result = false;
      
      // Keeps both wrappers alive until all the nested wrappers created above are done.
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);

      return result;
    }
  }
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
  /// <summary>
  /// Class ksc_settings_compatibility.ApplicationSettings.MasterPasswordData represents 'struct master_password_data'.<br/>
  /// </summary>
  [NativeStructInfo(Id = 1217427341)]
  public partial class MasterPasswordData : EkaStruct, IUnknownStruct
  {
    #region Constructors
    
    /// <summary>
    /// Type id 1217427341 must match the NativeStructInfo Id above.
    /// </summary>
    internal MasterPasswordData(IStructHolder holder) : base(holder,1217427341)
    {
    }
    
    internal unsafe MasterPasswordData(IStructHolder owner, void* pointer) : base(owner,pointer,1217427341)
    {
    }
    
    /// <summary>
    /// The protected overloads let subclasses pass their own id.
    /// </summary>
    protected unsafe MasterPasswordData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
    {
    }

    protected MasterPasswordData(IStructHolder holder, uint id) : base(holder, id)
    {
    }
    #endregion
    
    /// <summary>
    /// Typed view of the base address from which PasswordCreationDate is read.
    /// </summary>
    internal unsafe ksc_settings_compatibility.ApplicationSettings.MasterPasswordData* GetNativePointer()
    {
      return (ksc_settings_compatibility.ApplicationSettings.MasterPasswordData*) GetNativeValue();
    }
    
    /// <summary>
    /// Property NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.MasterPasswordData.PasswordCreationDate represents the field 'password_creation_date' of the native type 'ksc_settings_compatibility.ApplicationSettings::MasterPasswordData'.<br/>
    /// </summary>
    public unsafe System.DateTime PasswordCreationDate
    {
      get
      {
        // Holds a copy of the raw native date so the conversion below works on a local value, not
        // on native memory.
        datetime_t __tmp0;
        ksc_settings_compatibility.ApplicationSettings.MasterPasswordData* structPtr = (ksc_settings_compatibility.ApplicationSettings.MasterPasswordData*)this.GetNativeValue();
        // password_creation_date is the first field, so the datetime_t is copied straight out of
        // the base address.
        __tmp0 = *(datetime_t*)structPtr;
        // Module1.FromUnixSeconds turns the copied datetime_t into a DateTime. A new value is
        // produced on each get, and the property has no setter.
        var result = Module1.FromUnixSeconds(__tmp0);
        GC.KeepAlive(this);
        return result;
      }
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      var other = obj as MasterPasswordData;

      if (other == null)
        return false;

      bool result;
      
      // DateTime == compares ticks only and ignores Kind, so two dates with equal ticks but
      // different Kind still match. AllowedAreas goes through its own Equals.
      if (PasswordCreationDate == other.PasswordCreationDate
        && PasswordExpirationDate == other.PasswordExpirationDate
        && AllowedAreas.Equals(other.AllowedAreas)
        && PasswordHash == other.PasswordHash
        && Status == other.Status
        )
        result = true;
      else
        result = false;
      
      // Keeps both objects alive until the date and status reads above are complete.
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);

      return result;
    }
  }
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
  /// <summary>
  /// Class ksc_settings_compatibility.SettingsRecord10 represents 'struct policy_value&lt;std::vector&lt;application_settings::master_password_data &gt; &gt;'.<br/>
  /// </summary>
  [NativeStructInfo(Id = 405627934)]
  public partial class PolicyValue182d641e : EkaStruct, IUnknownStruct
  {
    #region Constructors
    
    /// <summary>
    /// Fixed id 405627934, which must stay in step with the NativeStructInfo attribute.
    /// </summary>
    internal PolicyValue182d641e(IStructHolder holder) : base(holder,405627934)
    {
    }
    
    internal unsafe PolicyValue182d641e(IStructHolder owner, void* pointer) : base(owner,pointer,405627934)
    {
    }
    
    /// <summary>
    /// The protected overloads let a subclass supply another id.
    /// </summary>
    protected unsafe PolicyValue182d641e(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
    {
    }

    protected PolicyValue182d641e(IStructHolder holder, uint id) : base(holder, id)
    {
    }
    #endregion
    
    /// <summary>
    /// Reinterprets the base pointer as the native record layout.
    /// </summary>
    internal unsafe ksc_settings_compatibility.SettingsRecord10* GetNativePointer()
    {
      return (ksc_settings_compatibility.SettingsRecord10*) GetNativeValue();
    }
    
    /// <summary>
    /// Property NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue182d641e.Value represents the field 'value' of the native type 'ksc_settings_compatibility::SettingsRecord10'.<br/>
    /// </summary>
    public unsafe System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.MasterPasswordData> Value
    {
      get
      {
        // The master password vector is the record's first field, so no offset is added.
        void* structPtr = this.GetNativeValue();
        // A new MasterPasswordDataList is made per get over the shared holder. Its
        // MasterPasswordData elements compare by date, areas, hash and status in Equals below.
        var result = new NorveVia.Platform.NativeInterop.Details.MasterPasswordDataList(new StructHolderFieldReference(this.m_holder, structPtr));
        GC.KeepAlive(this);
        return result;
      }
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      var other = obj as PolicyValue182d641e;

      if (other == null)
        return false;

      bool result;
      
      // Lists must match element by element in the same order, and the Mandatory and Locked flags
      // must match as well.
      if (Value.SequenceEqual(other.Value)
        && Mandatory == other.Mandatory
        && Locked == other.Locked
        )
        result = true;
      else
        result = false;
      
      // Keeps both policies reachable until every element comparison has read native memory.
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);

      return result;
    }
  }
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
  /// <summary>
  /// Class ksc_settings_compatibility.ApplicationSettings.CustomLink represents 'struct custom_link'.<br/>
  /// </summary>
  [NativeStructInfo(Id = 298825786)]
  public partial class CustomLink : EkaStruct, IUnknownStruct
  {
    #region Constructors
    
    /// <summary>
    /// Type id 298825786 must equal the NativeStructInfo Id on this class.
    /// </summary>
    internal CustomLink(IStructHolder holder) : base(holder,298825786)
    {
    }
    
    internal unsafe CustomLink(IStructHolder owner, void* pointer) : base(owner,pointer,298825786)
    {
    }
    
    /// <summary>
    /// The protected overloads pass an id chosen by a subclass.
    /// </summary>
    protected unsafe CustomLink(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
    {
    }

    protected CustomLink(IStructHolder holder, uint id) : base(holder, id)
    {
    }
    #endregion
    
    /// <summary>
    /// Typed view of the base address that Url reads from.
    /// </summary>
    internal unsafe ksc_settings_compatibility.ApplicationSettings.CustomLink* GetNativePointer()
    {
      return (ksc_settings_compatibility.ApplicationSettings.CustomLink*) GetNativeValue();
    }
    
    /// <summary>
    /// Property NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.CustomLink.Url represents the field 'url' of the native type 'ksc_settings_compatibility.ApplicationSettings::CustomLink'.<br/>
    /// </summary>
    public unsafe string Url
    {
      get
      {
        // Url is the char buffer at the struct's base. Its characters are copied into a new
        // managed string on each get, and this property offers no setter.
        string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)this.GetNativeValue()));
        GC.KeepAlive(this);
        return result;
      }
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      var other = obj as CustomLink;

      if (other == null)
        return false;

      bool result;
      
      // All three strings must match ordinally and case-sensitively; a null on both sides counts
      // as equal.
      if (Url == other.Url
        && Description == other.Description
        && TipText == other.TipText
        )
        result = true;
      else
        result = false;
      
      // Keeps both wrappers reachable until the three string reads are done.
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);

      return result;
    }
  }
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
  /// <summary>
  /// Class ksc_settings_compatibility.SettingsRecord07 represents 'struct policy_value&lt;std::vector&lt;application_settings::custom_link &gt; &gt;'.<br/>
  /// </summary>
  [NativeStructInfo(Id = 3268620381)]
  public partial class PolicyValuec2d3305d : EkaStruct, IUnknownStruct
  {
    #region Constructors
    
    /// <summary>
    /// Fixed id 3268620381, matching the NativeStructInfo attribute above.
    /// </summary>
    internal PolicyValuec2d3305d(IStructHolder holder) : base(holder,3268620381)
    {
    }
    
    internal unsafe PolicyValuec2d3305d(IStructHolder owner, void* pointer) : base(owner,pointer,3268620381)
    {
    }
    
    /// <summary>
    /// The protected overloads let a derived class choose its own id.
    /// </summary>
    protected unsafe PolicyValuec2d3305d(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
    {
    }

    protected PolicyValuec2d3305d(IStructHolder holder, uint id) : base(holder, id)
    {
    }
    #endregion
    
    /// <summary>
    /// Reinterprets the base pointer as the record that holds a vector of custom links.
    /// </summary>
    internal unsafe ksc_settings_compatibility.SettingsRecord07* GetNativePointer()
    {
      return (ksc_settings_compatibility.SettingsRecord07*) GetNativeValue();
    }
    
    /// <summary>
    /// Property NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuec2d3305d.Value represents the field 'value' of the native type 'ksc_settings_compatibility::SettingsRecord07'.<br/>
    /// </summary>
    public unsafe System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.CustomLink> Value
    {
      get
      {
        // The link vector is the first field, so its address is the base pointer.
        void* structPtr = this.GetNativeValue();
        // A new CustomLinkList is built on every get. Its CustomLink elements compare by Url,
        // Description and TipText in Equals below.
        var result = new NorveVia.Platform.NativeInterop.Details.CustomLinkList(new StructHolderFieldReference(this.m_holder, structPtr));
        GC.KeepAlive(this);
        return result;
      }
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      var other = obj as PolicyValuec2d3305d;

      if (other == null)
        return false;

      bool result;
      
      // The same links in a different order make two policies unequal. Mandatory and Locked are
      // checked only after the lists match.
      if (Value.SequenceEqual(other.Value)
        && Mandatory == other.Mandatory
        && Locked == other.Locked
        )
        result = true;
      else
        result = false;
      
      // Keeps both objects reachable until the element comparisons have read native memory.
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);

      return result;
    }
  }
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
  /// <summary>
  /// Class ksc_settings_compatibility.ApplicationSettings.Support represents 'struct support'.<br/>
  /// </summary>
  [NativeStructInfo(Id = 2571106936)]
  public partial class Support : EkaStruct, IUnknownStruct
  {
    #region Constructors
    
    /// <summary>
    /// Type id 2571106936 must stay identical to the NativeStructInfo Id.
    /// </summary>
    internal Support(IStructHolder holder) : base(holder,2571106936)
    {
    }
    
    internal unsafe Support(IStructHolder owner, void* pointer) : base(owner,pointer,2571106936)
    {
    }
    
    /// <summary>
    /// The protected overloads let a subclass pass a different id.
    /// </summary>
    protected unsafe Support(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
    {
    }

    protected Support(IStructHolder holder, uint id) : base(holder, id)
    {
    }
    #endregion
    
    /// <summary>
    /// Typed view of the base address from which Description is wrapped.
    /// </summary>
    internal unsafe ksc_settings_compatibility.ApplicationSettings.Support* GetNativePointer()
    {
      return (ksc_settings_compatibility.ApplicationSettings.Support*) GetNativeValue();
    }
    
    /// <summary>
    /// Property NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Support.Description represents the field 'description' of the native type 'ksc_settings_compatibility.ApplicationSettings::Support'.<br/>
    /// </summary>
    public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 Description
    {
      get
      {
        // Description is a nested struct at offset zero, so the base pointer is also its address.
        var structPtr = (ksc_settings_compatibility.ApplicationSettings.Support*)this.GetNativeValue();
        // Returns a new PolicyValuebc6f0338 on each get, sharing m_holder and pointing into this
        // struct's memory.
        var result = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338(this.m_holder, structPtr);
        GC.KeepAlive(this);
        return result;
      }
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      var other = obj as Support;

      if (other == null)
        return false;

      bool result;
      
      // Description and Links are both compared through their own Equals, so equality here is only
      // as deep as theirs.
      if (Description.Equals(other.Description)
        && Links.Equals(other.Links)
        )
        result = true;
      else
        result = false;
      
      // Keeps both wrappers alive until the nested comparisons have finished.
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);

      return result;
    }
  }
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
  /// <summary>
  /// Class ksc_settings_compatibility.ApplicationSettings.TaskControl represents 'struct task_control'.<br/>
  /// </summary>
  [NativeStructInfo(Id = 1912576380)]
  public partial class TaskControl : EkaStruct, IUnknownStruct
  {
    #region Constructors
    
    /// <summary>
    /// Fixed type id 1912576380, the same number as this class's NativeStructInfo Id.
    /// </summary>
    internal TaskControl(IStructHolder holder) : base(holder,1912576380)
    {
    }
    
    internal unsafe TaskControl(IStructHolder owner, void* pointer) : base(owner,pointer,1912576380)
    {
    }
    
    /// <summary>
    /// The protected overloads take the id from a derived wrapper.
    /// </summary>
    protected unsafe TaskControl(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
    {
    }

    protected TaskControl(IStructHolder holder, uint id) : base(holder, id)
    {
    }
    #endregion
    
    /// <summary>
    /// Casts the base address to the task control layout without checking it.
    /// </summary>
    internal unsafe ksc_settings_compatibility.ApplicationSettings.TaskControl* GetNativePointer()
    {
      return (ksc_settings_compatibility.ApplicationSettings.TaskControl*) GetNativeValue();
    }
    
    /// <summary>
    /// Property NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.TaskControl.AllowLocalTasks represents the field 'allow_local_tasks' of the native type 'ksc_settings_compatibility.ApplicationSettings::TaskControl'.<br/>
    /// </summary>
    public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf AllowLocalTasks
    {
      get
      {
        // AllowLocalTasks is the first field, so the nested wrapper is given the struct's base
        // pointer.
        var structPtr = (ksc_settings_compatibility.ApplicationSettings.TaskControl*)this.GetNativeValue();
        // A new PolicyValuea0fc73cf is created on every get and shares m_holder with this wrapper.
        var result = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(this.m_holder, structPtr);
        GC.KeepAlive(this);
        return result;
      }
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      var other = obj as TaskControl;

      if (other == null)
        return false;

      bool result;
      
      // All three task permissions must be equal under their own Equals, and evaluation stops at
      // the first one that differs.
      if (AllowLocalTasks.Equals(other.AllowLocalTasks)
        && AllowGroupTasksDisplay.Equals(other.AllowGroupTasksDisplay)
        && AllowGroupTasksControl.Equals(other.AllowGroupTasksControl)
        )
        result = true;
      else
        result = false;
      
      // Keeps both objects reachable until the nested wrappers created during the comparison are
      // no longer reading native memory.
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);

      return result;
    }
  }
}
