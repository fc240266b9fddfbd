/*
 * Wraps the native trial-availability result: a nested availability description at the start of
 * the structure, plus one-byte flags at bytes 2 and 3. The nested part is not copied; its getter
 * returns a TrialAvailabilityInfo that shares this wrapper's holder and points at the same
 * address. The two flags are read and written in place. Equals combines the nested wrapper's own
 * equality with both flags.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialAvailability
{
  [NativeStructInfo(Id = 1355965885)]
  public class RequestResult : EkaStruct, IUnknownStruct
  {
    internal RequestResult(IStructHolder holder) : base(holder, 1355965885U)
    {
    }

    internal unsafe RequestResult(IStructHolder owner, void* pointer) : base(owner, pointer, 1355965885U)
    {
    }

    protected unsafe RequestResult(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
    {
    }

    protected RequestResult(IStructHolder holder, uint id) : base(holder, id)
    {
    }

    /// <summary>
    /// Typed view of the native result, fetched from the holder on each call.
    /// </summary>
    internal unsafe ucp.licensing.trial_availability.RequestResult* v() => (ucp.licensing.trial_availability.RequestResult*) this.m_holder.GetValue();

    public unsafe TrialAvailabilityInfo TrialAvailability
    {
      get
      {
        ucp.licensing.trial_availability.RequestResult* pointer = (ucp.licensing.trial_availability.RequestResult*) this.m_holder.GetValue();
        // Builds a new TrialAvailabilityInfo over the same holder and start address, so every get
        // returns a separate object that views the same native bytes.
        TrialAvailabilityInfo trialAvailabilityInfo = new TrialAvailabilityInfo(this.m_holder, (void*) pointer);
        GC.KeepAlive((object) this);
        return trialAvailabilityInfo;
      }
    }

    public unsafe bool IsSaasSupportedInUserRegion
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        // Byte 2 holds the SaaS flag; any nonzero value reads as true, and the setter stores 1 or
        // 0.
        bool flag = *((byte*) this.m_holder.GetValue() + 2) > (byte) 0;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return flag;
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        *((byte*) this.m_holder.GetValue() + 2) = value ? (byte) 1 : (byte) 0;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe bool IsUserRegionDefined
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        // Byte 3 holds the region-defined flag and follows the same nonzero-is-true rule.
        bool flag = *((byte*) this.m_holder.GetValue() + 3) > (byte) 0;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return flag;
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        *((byte*) this.m_holder.GetValue() + 3) = value ? (byte) 1 : (byte) 0;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      RequestResult requestResult = obj as RequestResult;
      if (requestResult == null)
        return false;
      TrialAvailabilityInfo trialAvailability1 = this.TrialAvailability;
      TrialAvailabilityInfo trialAvailability2 = requestResult.TrialAvailability;
      // Nested equality is checked first through TrialAvailabilityInfo.Equals, and the two flags
      // are compared only if it succeeds.
      bool flag = trialAvailability1.Equals((object) trialAvailability2) && this.IsSaasSupportedInUserRegion == requestResult.IsSaasSupportedInUserRegion && this.IsUserRegionDefined == requestResult.IsUserRegionDefined;
      GC.KeepAlive((object) this);
      GC.KeepAlive(obj);
      return flag;
    }
  }
}
