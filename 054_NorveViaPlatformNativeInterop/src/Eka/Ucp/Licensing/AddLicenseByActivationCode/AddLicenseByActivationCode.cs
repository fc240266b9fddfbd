/*
 * Wraps three native structures of the add-license-by-activation-code exchange as managed
 * read-only views: the request data, a successful result and an error result. Each class sits over
 * an IStructHolder. Every getter fetches the holder's current native address, reads a field at a
 * fixed offset, turns it into a managed string or Guid through a Module1 helper, and keeps the
 * wrapper reachable until the read is over. Equality is by value: two wrappers are equal when
 * their exposed fields read the same, even if they view different native memory.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Eka.NativeStructs;

#nullable disable
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.AddLicenseByActivationCode
{
  /// <summary>
  /// Represents the data of an asynchronous request to [client_application_generator]AddLicenseByActivationCode[/client_application_generator].
  /// </summary>
  [NativeStructInfo(Id = 1318369593)]
  public class RequestData : EkaStruct, IUnknownStruct
  {
    /// <summary>
    /// This form supplies only a holder; the next one also passes an owner and an explicit native
    /// pointer. Both hand the base this type's fixed identifier, which matches the NativeStructInfo
    /// Id on the class.
    /// </summary>
    internal RequestData(IStructHolder holder)
      : base(holder, 1318369593U)
    {
    }

    internal unsafe RequestData(IStructHolder owner, void* pointer)
      : base(owner, pointer, 1318369593U)
    {
    }

    /// <summary>
    /// The protected forms let a derived type pass its own identifier instead of this class's fixed
    /// one.
    /// </summary>
    protected unsafe RequestData(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    {
    }

    protected RequestData(IStructHolder holder, uint id)
      : base(holder, id)
    {
    }

    /// <summary>
    /// Typed pointer to the native request structure, taken from the holder on every call rather
    /// than cached, so it follows whatever the holder returns at that moment.
    /// </summary>
    internal unsafe ucp.licensing.add_license_by_activation_code.RequestData* v() => (ucp.licensing.add_license_by_activation_code.RequestData*) this.m_holder.GetValue();

    /// <summary>
    /// [summary]Activation code[/summary]
    /// </summary>
    public unsafe string ActivationCode
    {
      get
      {
        // The activation code is the first field of the structure; Module1.jar reads it, and new
        // string builds a managed copy, so later changes to the native bytes do not alter the
        // returned value.
        string str = new string(Module1.jar((eka.types.ce*) this.m_holder.GetValue()));
        // Keeps this wrapper reachable until the native read has finished, so it cannot be
        // collected while its pointer is still in use.
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return str;
      }
    }

    /// <inheritdoc />
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      // Null and objects of other types are unequal; a derived instance still passes the as-cast
      // and is compared field by field.
      if (obj == null)
        return false;
      RequestData requestData = obj as RequestData;
      if (requestData == null)
        return false;
      // The nested conditionals reduce to a single string == test, which is ordinal and treats two
      // nulls as equal.
      int num = (this.ActivationCode == requestData.ActivationCode ? 1 : 0) != 0 ? 1 : 0;
      GC.KeepAlive((object) this);
      // Keeps the other object reachable too, since its native memory was read through its getter.
      GC.KeepAlive(obj);
      return num != 0;
    }
  }

  /// <summary>
  /// Represents the results of an asynchronous request to [client_application_generator]AddLicenseByActivationCode[/client_application_generator].
  /// </summary>
  [NativeStructInfo(Id = 3308732196)]
  public class RequestResult : EkaStruct, IUnknownStruct
  {
    internal RequestResult(IStructHolder holder)
      : base(holder, 3308732196U)
    {
    }

    internal unsafe RequestResult(IStructHolder owner, void* pointer)
      : base(owner, pointer, 3308732196U)
    {
    }

    protected unsafe RequestResult(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    {
    }

    protected RequestResult(IStructHolder holder, uint id)
      : base(holder, id)
    {
    }

    internal unsafe ucp.licensing.add_license_by_activation_code.RequestResult* v() => (ucp.licensing.add_license_by_activation_code.RequestResult*) this.m_holder.GetValue();

    /// <summary>
    /// [summary]License ID[/summary]
    /// </summary>
    public unsafe Guid LicenseId
    {
      get
      {
        // The license ID is the first field; Module1.gib converts it to a Guid, which is returned
        // by value.
        Guid guid = Module1.gib((eka.guid_t*) this.m_holder.GetValue());
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return guid;
      }
    }

    /// <summary>
    /// [summary]Product ID from the BRINENO (in the BRINENO it is also referred to as the &quot;licensed product ID&quot;; for the [client_application_generator]Platform[/client_application_generator] API interface it corresponds to the &quot;app ID&quot;)[/summary>
    /// </summary>
    public unsafe string BrinenoProductId
    {
      get
      {
        // The pointer is stepped as uint, so + 4 moves 4 × 4 = 16 bytes to where the product ID
        // string begins before Module1.jar reads it.
        string str = new string(Module1.jar((eka.types.ce*) ((uint*) this.m_holder.GetValue() + 4)));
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
      RequestResult requestResult = obj as RequestResult;
      if (requestResult == null)
        return false;
      // Both fields must match; when the Guids differ, && stops and the product ID is not read.
      bool flag = this.LicenseId == requestResult.LicenseId && this.BrinenoProductId == requestResult.BrinenoProductId;
      GC.KeepAlive((object) this);
      GC.KeepAlive(obj);
      return flag;
    }
  }

  /// <summary>
  /// Represents the results of an asynchronous request to [client_application_generator]AddLicenseByActivationCode[/client_application_generator] in case of an error.
  /// </summary>
  [NativeStructInfo(Id = 3598738385)]
  public class RequestError : EkaStruct, IUnknownStruct
  {
    internal RequestError(IStructHolder holder)
      : base(holder, 3598738385U)
    {
    }

    internal unsafe RequestError(IStructHolder owner, void* pointer)
      : base(owner, pointer, 3598738385U)
    {
    }

    protected unsafe RequestError(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    {
    }

    protected RequestError(IStructHolder holder, uint id)
      : base(holder, id)
    {
    }

    internal unsafe ucp.licensing.add_license_by_activation_code.RequestError* v() => (ucp.licensing.add_license_by_activation_code.RequestError*) this.m_holder.GetValue();

    /// <summary>
    /// [summary]Anonymous user ID[/summary]
    /// </summary>
    public unsafe string AnonymousUserId
    {
      get
      {
        // The anonymous user ID is at offset 0 of the error structure.
        string str = new string(Module1.jar((eka.types.ce*) this.m_holder.GetValue()));
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return str;
      }
    }

    /// <summary>
    /// [summary]masked email of the license owner[/summary]
    /// </summary>
    public unsafe string LicenseOwnerMaskedEmail
    {
      get
      {
        // + 8 on a uint pointer means 8 × 4 = 32 bytes, the start of the masked email field.
        string str = new string(Module1.jar((eka.types.ce*) ((uint*) this.m_holder.GetValue() + 8)));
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
      RequestError requestError = obj as RequestError;
      if (requestError == null)
        return false;
      // The masked email is read only when the anonymous user IDs already match.
      bool flag = this.AnonymousUserId == requestError.AnonymousUserId && this.LicenseOwnerMaskedEmail == requestError.LicenseOwnerMaskedEmail;
      GC.KeepAlive((object) this);
      GC.KeepAlive(obj);
      return flag;
    }
  }
}
