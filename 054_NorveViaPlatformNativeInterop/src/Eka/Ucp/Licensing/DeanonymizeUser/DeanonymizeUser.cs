/*
 * Exposes the native structures of the deanonymize-user exchange as managed wrappers: an error
 * carrying optional repeat limits, two request-data shapes and a result with no fields. Each
 * getter reads straight from the holder's current native address at a fixed offset, converts the
 * field to a managed value, and keeps the wrapper reachable until the read is over. The error's
 * RepeatInfo links this file to the RestClient RepeatInfo wrapper, which Module1.hlc produces from
 * the native field. Equality compares field values read through the getters, so wrappers over
 * different memory with the same contents are equal.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ucp.RestClient;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.DeanonymizeUser
{
  /// <summary>
  /// The request could not be repeated according to billing system
  /// </summary>
  [NativeStructInfo(Id = 1182905511)]
  public class RequestError : EkaStruct, IUnknownStruct
  {
    /// <summary>
    /// This form takes only a holder; the next one also takes an owner and a native pointer. Both
    /// pass the fixed identifier that matches the class's NativeStructInfo Id, and the protected
    /// forms let a derived type supply its own.
    /// </summary>
    internal RequestError(IStructHolder holder)
      : base(holder, 1182905511U)
    {
    }

    internal unsafe RequestError(IStructHolder owner, void* pointer)
      : base(owner, pointer, 1182905511U)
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

    /// <summary>
    /// Typed view of the native error structure, re-read from the holder on each call.
    /// </summary>
    internal unsafe ucp.licensing.deanonymize_user.RequestError* v() => (ucp.licensing.deanonymize_user.RequestError*) this.m_holder.GetValue();

    /// <summary>
    /// [summary]Repeat info: request interval and limitations[/summary]
    /// </summary>
    public unsafe Option<RepeatInfo> RepeatInfo
    {
      get
      {
        Option<RepeatInfo> option;
        // Module1.joj inspects the optional field at the start of the structure; when it returns
        // true the property is None and the nested value is never read.
        if (Module1.joj((eka.abl*) this.m_holder.GetValue()))
        {
          option = Option.None<RepeatInfo>();
        }
        else
        {
          // Otherwise Module1.jok reaches the nested native repeat-info field and Module1.hlc
          // turns it into a RepeatInfo, which is wrapped in Some.
          option = Option.Some<RepeatInfo>(Module1.hlc(Module1.jok((eka.abl*) this.m_holder.GetValue())));
        }
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return option;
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
      // Each side is read as an Option and compared with Option's own Equals, so the result
      // follows how Option treats None and the contained RepeatInfo, whose Equals compares its
      // flag and timeout.
      Option<RepeatInfo> repeatInfo1 = this.RepeatInfo;
      Option<RepeatInfo> repeatInfo2 = requestError.RepeatInfo;
      int num = repeatInfo1.Equals((object) repeatInfo2) ? 1 : 0;
      GC.KeepAlive((object) this);
      GC.KeepAlive(obj);
      return num != 0;
    }
  }

  /// <summary>
  /// The request enquires the user identification information by the valid activation code.
  ///         The user must confirm the license activation on their Daldario account.
  /// </summary>
  [NativeStructInfo(Id = 4032716342)]
  public class RequestData : EkaStruct, IUnknownStruct
  {
    internal RequestData(IStructHolder holder)
      : base(holder, 4032716342U)
    {
    }

    internal unsafe RequestData(IStructHolder owner, void* pointer)
      : base(owner, pointer, 4032716342U)
    {
    }

    protected unsafe RequestData(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    {
    }

    protected RequestData(IStructHolder holder, uint id)
      : base(holder, id)
    {
    }

    internal unsafe ucp.licensing.deanonymize_user.RequestData* v() => (ucp.licensing.deanonymize_user.RequestData*) this.m_holder.GetValue();

    /// <summary>
    /// [summary]Anonymous user ID[/summary]
    /// </summary>
    public unsafe string AnonymousUserId
    {
      get
      {
        // The anonymous user ID sits at offset 0, the same place as in the error structure of the
        // activation-code request.
        string str = new string(Module1.jar((eka.types.ce*) this.m_holder.GetValue()));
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
      RequestData requestData = obj as RequestData;
      if (requestData == null)
        return false;
      // The nested conditionals reduce to one ordinal string comparison; two null IDs count as
      // equal.
      int num = (this.AnonymousUserId == requestData.AnonymousUserId ? 1 : 0) != 0 ? 1 : 0;
      GC.KeepAlive((object) this);
      GC.KeepAlive(obj);
      return num != 0;
    }
  }

  /// <summary>
  /// The request enquires the user identification information by the valid activation code.
  ///         The user must confirm the license activation on their Daldario account.
  /// </summary>
  [NativeStructInfo(Id = 3583997386)]
  public class RequestData2 : EkaStruct, IUnknownStruct
  {
    internal RequestData2(IStructHolder holder)
      : base(holder, 3583997386U)
    {
    }

    internal unsafe RequestData2(IStructHolder owner, void* pointer)
      : base(owner, pointer, 3583997386U)
    {
    }

    protected unsafe RequestData2(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    {
    }

    protected RequestData2(IStructHolder holder, uint id)
      : base(holder, id)
    {
    }

    internal unsafe ucp.licensing.deanonymize_user.RequestData2* v() => (ucp.licensing.deanonymize_user.RequestData2*) this.m_holder.GetValue();

    /// <summary>
    /// [summary]Anonymous user ID[/summary]
    /// </summary>
    public unsafe string AnonymousUserId
    {
      get
      {
        // The anonymous user ID is the first field here as well.
        string str = new string(Module1.jar((eka.types.ce*) this.m_holder.GetValue()));
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return str;
      }
    }

    /// <summary>
    /// [summary]Activation license ID[/summary]
    /// </summary>
    public unsafe string ActivationLicenseId
    {
      get
      {
        // Here the pointer is stepped as byte, so + 32 is a plain 32-byte offset, unlike the uint
        // arithmetic used for other fields; the first field and any padding fill bytes 0 to 31.
        string str = new string(Module1.jar((eka.types.ce*) ((byte*) this.m_holder.GetValue() + 32)));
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
      RequestData2 requestData2 = obj as RequestData2;
      if (requestData2 == null)
        return false;
      // && skips reading the activation license ID once the anonymous IDs differ.
      bool flag = this.AnonymousUserId == requestData2.AnonymousUserId && this.ActivationLicenseId == requestData2.ActivationLicenseId;
      GC.KeepAlive((object) this);
      GC.KeepAlive(obj);
      return flag;
    }
  }

  /// <summary>
  /// Represents the results of an asynchronous request to [client_application_generator]DeanonymizeUser[/client_application_generator].
  /// </summary>
  [NativeStructInfo(Id = 2093083386)]
  public class RequestResult : EkaStruct, IUnknownStruct
  {
    internal RequestResult(IStructHolder holder)
      : base(holder, 2093083386U)
    {
    }

    internal unsafe RequestResult(IStructHolder owner, void* pointer)
      : base(owner, pointer, 2093083386U)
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

    /// <summary>
    /// Typed view of the native result structure; no fields of it are exposed by this class.
    /// </summary>
    internal unsafe ucp.licensing.deanonymize_user.RequestResult* v() => (ucp.licensing.deanonymize_user.RequestResult*) this.m_holder.GetValue();

    /// <inheritdoc />
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      // With no fields to compare, any two RequestResult instances, derived ones included, are
      // equal; only null and other types return false.
      if (obj == null || !(obj is RequestResult))
        return false;
      GC.KeepAlive((object) this);
      GC.KeepAlive(obj);
      return true;
    }
  }
}
