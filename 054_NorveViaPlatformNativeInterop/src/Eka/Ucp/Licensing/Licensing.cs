/*
 * Wraps three native licensing structures so managed code can read them, and write a few plain
 * fields in place: commercial license parameters, license limitations and the unified application
 * license description. Numbers and booleans are reached by direct pointer arithmetic on the
 * holder's native address. Strings, optionals and nullables go through Module1 helpers that turn
 * the native field into a managed value. Setters write straight into native memory, so the change
 * shows up on any later read of those bytes. Each Equals reads both sides through their getters
 * and compares every exposed field by value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Eka.NativeStructs;

#nullable disable
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
  /// <summary>Params for the UCP license</summary>
  [NativeStructInfo(Id = 3298093378)]
  public class CommercialLicenseParams : EkaStruct, IUnknownStruct
  {
    /// <summary>
    /// This form takes only a holder; the next one also takes an owner and a native pointer. Both
    /// pass the fixed identifier matching the NativeStructInfo Id, and the protected forms let a
    /// derived type pass its own.
    /// </summary>
    internal CommercialLicenseParams(IStructHolder holder)
      : base(holder, 3298093378U)
    {
    }

    internal unsafe CommercialLicenseParams(IStructHolder owner, void* pointer)
      : base(owner, pointer, 3298093378U)
    {
    }

    protected unsafe CommercialLicenseParams(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    {
    }

    protected CommercialLicenseParams(IStructHolder holder, uint id)
      : base(holder, id)
    {
    }

    /// <summary>
    /// Typed view of the native parameters structure, fetched from the holder on each call.
    /// </summary>
    internal unsafe ucp.licensing.CommercialLicenseParams* v() => (ucp.licensing.CommercialLicenseParams*) this.m_holder.GetValue();

    public unsafe uint? AppId
    {
      get
      {
        // Module1.hjk converts the native field at offset 0 into a uint?.
        uint? appId = Module1.hjk((eka.acl*) this.m_holder.GetValue());
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return appId;
      }
    }

    /// <inheritdoc />
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      CommercialLicenseParams commercialLicenseParams = obj as CommercialLicenseParams;
      if (commercialLicenseParams == null)
        return false;
      uint? appId = this.AppId;
      uint? nullable = commercialLicenseParams.AppId;
      // Nullable Equals(object) treats two nulls as equal, null and a value as unequal, and two
      // values as equal only if they are the same number; e.g. 7 vs 7 is true, null vs 7 is false.
      int num = appId.Equals((object) nullable) ? 1 : 0;
      GC.KeepAlive((object) this);
      GC.KeepAlive(obj);
      return num != 0;
    }
  }

  /// <summary>Details of the license limitations</summary>
  [NativeStructInfo(Id = 2324700852)]
  public class CommercialLicenseLimitations : EkaStruct, IUnknownStruct
  {
    internal CommercialLicenseLimitations(IStructHolder holder)
      : base(holder, 2324700852U)
    {
    }

    internal unsafe CommercialLicenseLimitations(IStructHolder owner, void* pointer)
      : base(owner, pointer, 2324700852U)
    {
    }

    protected unsafe CommercialLicenseLimitations(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    {
    }

    protected CommercialLicenseLimitations(IStructHolder holder, uint id)
      : base(holder, id)
    {
    }

    internal unsafe ucp.licensing.CommercialLicenseLimitations* v() => (ucp.licensing.CommercialLicenseLimitations*) this.m_holder.GetValue();

    /// <summary>Count of activations</summary>
    public unsafe uint ActivationsCount
    {
      get
      {
        // The count is read as a signed int and cast back, which keeps the bits: a native
        // 0xFFFFFFFF reads as -1 and is returned as 4294967295.
        int num = *(int*) this.m_holder.GetValue();
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return (uint) num;
      }
      // Writes the first four bytes in place; the cast to int keeps every bit, so values above
      // int.MaxValue are stored unchanged.
      set
      {
        *(int*) this.m_holder.GetValue() = (int) value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe uint? ActivationsLimit
    {
      get
      {
        // (uint*) + 1 advances 4 bytes, just past the count, to the optional limit.
        uint? activationsLimit = Module1.hjk((eka.acl*) ((uint*) this.m_holder.GetValue() + 1));
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return activationsLimit;
      }
    }

    /// <summary>Combined license schema type</summary>
    public unsafe string LicensingSchema
    {
      get
      {
        // The schema string starts at byte 12, so the limit field and any padding take bytes 4 to
        // 11.
        string str = new string(Module1.jar((eka.types.ce*) ((byte*) this.m_holder.GetValue() + 12)));
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return str;
      }
    }

    /// <inheritdoc />
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      CommercialLicenseLimitations licenseLimitations = obj as CommercialLicenseLimitations;
      if (licenseLimitations == null)
        return false;
      uint? activationsLimit = this.ActivationsLimit;
      uint? nullable = licenseLimitations.ActivationsLimit;
      // The count is compared first, then the limit, then the schema; && stops reading once one of
      // them differs.
      bool flag = this.ActivationsCount == licenseLimitations.ActivationsCount && activationsLimit.Equals((object) nullable) && this.LicensingSchema == licenseLimitations.LicensingSchema;
      GC.KeepAlive((object) this);
      GC.KeepAlive(obj);
      return flag;
    }
  }

  /// <summary>Description of the application license</summary>
  [NativeStructInfo(Id = 3330431878)]
  public class UnifiedApplicationLicenseInfo : EkaStruct, IUnknownStruct
  {
    internal UnifiedApplicationLicenseInfo(IStructHolder holder)
      : base(holder, 3330431878U)
    {
    }

    internal unsafe UnifiedApplicationLicenseInfo(IStructHolder owner, void* pointer)
      : base(owner, pointer, 3330431878U)
    {
    }

    protected unsafe UnifiedApplicationLicenseInfo(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    {
    }

    protected UnifiedApplicationLicenseInfo(IStructHolder holder, uint id)
      : base(holder, id)
    {
    }

    internal unsafe ucp.licensing.UnifiedApplicationLicenseInfo* v() => (ucp.licensing.UnifiedApplicationLicenseInfo*) this.m_holder.GetValue();

    /// <summary>[summary]Tier[/summary]</summary>
    public unsafe string Tier
    {
      get
      {
        // Tier is the first field, at offset 0.
        string str = new string(Module1.jar((eka.types.ce*) this.m_holder.GetValue()));
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return str;
      }
    }

    /// <summary>[summary]Tier id from license server[/summary]</summary>
    public unsafe uint LicenseObjectTierId
    {
      get
      {
        // The tier id sits at byte 32, so the Tier string field and any padding take the first 32
        // bytes.
        int num = *(int*) ((byte*) this.m_holder.GetValue() + 32);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return (uint) num;
      }
      set
      {
        *(int*) ((byte*) this.m_holder.GetValue() + 32) = (int) value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe bool IsAccountBased
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        // Any nonzero byte reads as true, while the setter stores only 1 or 0; a native 2 reads as
        // true and becomes 1 if it is written back.
        bool flag = *((byte*) this.m_holder.GetValue() + 36) > (byte) 0;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return flag;
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        *((byte*) this.m_holder.GetValue() + 36) = value ? (byte) 1 : (byte) 0;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    /// <summary>
    /// [summary]Id of the license owner. Does NOT exist when the user is anonymous.[/summary>
    /// </summary>
    public unsafe Option<string> OwnerId
    {
      get
      {
        Option<string> option;
        // Module1.jrq checks the optional owner field at byte 40; when it returns true the result
        // is None, otherwise Module1.jrr reaches the inner value and Module1.jar converts it
        // before it is copied into a managed string.
        if (Module1.jrq((eka.iw*) ((byte*) this.m_holder.GetValue() + 40)))
        {
          option = Option.None<string>();
        }
        else
        {
          option = Option.Some<string>(new string(Module1.jar(Module1.jrr((eka.iw*) ((byte*) this.m_holder.GetValue() + 40)))));
        }
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return option;
      }
    }

    /// <summary>
    /// [summary]How the user licensing is belong to an organization.[/summary>
    /// </summary>
    public unsafe AccountRelationship? AccountRelationship
    {
      get
      {
        // Module1.hku reads the field at byte 76 and yields a nullable enum.
        AccountRelationship? accountRelationship = Module1.hku((eka.ack*) ((byte*) this.m_holder.GetValue() + 76));
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return accountRelationship;
      }
    }

    /// <inheritdoc />
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      UnifiedApplicationLicenseInfo applicationLicenseInfo = obj as UnifiedApplicationLicenseInfo;
      if (applicationLicenseInfo == null)
        return false;
      // flag stays false unless every check passes; the owner and relationship are read only after
      // tier, tier id and the account flag already match.
      bool flag = false;
      if (this.Tier == applicationLicenseInfo.Tier && this.LicenseObjectTierId == applicationLicenseInfo.LicenseObjectTierId && this.IsAccountBased == applicationLicenseInfo.IsAccountBased)
      {
        Option<string> ownerId = this.OwnerId;
        Option<string> option = applicationLicenseInfo.OwnerId;
        if (ownerId.Equals((object) option))
        {
          AccountRelationship? accountRelationship = this.AccountRelationship;
          AccountRelationship? nullable = applicationLicenseInfo.AccountRelationship;
          // Nullable enum equality: two absent relationships are equal, while an absent one never
          // equals a present one.
          flag = accountRelationship.Equals((object) nullable);
        }
      }
      GC.KeepAlive((object) this);
      GC.KeepAlive(obj);
      return flag;
    }
  }
}
