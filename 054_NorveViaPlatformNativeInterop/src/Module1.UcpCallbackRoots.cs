/*
 * Lets native code hold managed callback and event objects and receive typed struct pointers. Each
 * root keeps a GCHandle value in its first 32-bit slot. For roots with all four helpers, Alloc
 * creates an empty normal handle and writes it to the slot, Set points the handle at an object,
 * Get reads the slot and casts the target, and Free releases the handle and writes zero. Get, Set
 * and Free need a live handle value, so they run after Alloc and before Free. The ToNative helpers
 * reject a null EkaStruct and otherwise cast its NativeValue to the requested native struct
 * pointer.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Platform.NativeInterop.Eka.Ucp.RegionList;
using NorveVia.Platform.NativeInterop.Eka.Ksde.Ui;
using NorveVia.UI.Clr;

internal partial class Module1
{
    /// <summary>
    /// Releases the handle kept in the root's first four bytes, then writes zero to that slot. The
    /// slot must hold a value from an Alloc call that has not been freed yet. A second Free reads
    /// zero, and converting a zero IntPtr to GCHandle throws InvalidOperationException.
    /// DebuggerStepThrough makes the debugger step over this helper rather than into it.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeHandleRoot(HandleRoot* a)
    {
        // Reads the slot as a 32-bit integer and widens it to IntPtr. For example, a stored 0x1234
        // becomes the handle value 0x1234, which the cast on the next line turns back into a
        // GCHandle.
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        // Once freed, the handle no longer keeps its target reachable, and the old value in the
        // slot must not be converted again.
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Creates a normal-strength GCHandle with no target and records its value in the root slot. A
    /// Set method can then attach an object without allocating a new handle. Each call allocates a
    /// fresh handle and overwrites the slot, so a slot gets one Alloc for each Free.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe HandleRoot* AllocHandleRoot(HandleRoot* a)
    {
        // GCHandle.Alloc(null) gives a Normal handle whose Target stays null until assigned.
        // Casting it to IntPtr produces the value that the Get, Set and Free helpers later turn
        // back into a GCHandle.
        IntPtr handleValue = (IntPtr)GCHandle.Alloc(null);
        *(int*)a = (int)handleValue.ToPointer();
        // Returns the same slot pointer, so the call can be nested, for example passed straight to
        // a Set method.
        return a;
    }

    /// <summary>
    /// Reads the handle from the root slot and returns its target as the product-name event
    /// interface. If the handle's target is null, the cast yields null. A target of another type
    /// throws InvalidCastException. This file reads and releases this root kind but does not create
    /// it, so the slot must already hold a live handle when this runs.
    /// </summary>
    internal static unsafe ILocalizedProductNameProviderEvent GetLocalizedProductNameProviderEvent(LocalizedProductNameProviderEventRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        return (ILocalizedProductNameProviderEvent)handle.Target;
    }

    /// <summary>
    /// Uses the same release sequence as FreeHandleRoot for the product-name event root. The zero
    /// written afterwards marks the slot as no longer holding a handle.
    /// </summary>
    internal static unsafe void FreeLocalizedProductNameProviderEventRoot(LocalizedProductNameProviderEventRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Returns the object last stored by SetProfileCompletionCallback, or null if the slot was
    /// allocated but never set. The handle is not released here, so repeated calls return the same
    /// object until Free runs.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe IProfileCompletionCallback GetProfileCompletionCallback(ProfileCompletionCallbackRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        return (IProfileCompletionCallback)handle.Target;
    }

    /// <summary>
    /// Points the existing handle at t without allocating, so the object stays reachable through
    /// this root until another Set replaces it or Free releases the handle. Passing null clears the
    /// target but keeps the handle allocated.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ProfileCompletionCallbackRoot* SetProfileCompletionCallback(ProfileCompletionCallbackRoot* a, IProfileCompletionCallback t)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        // GCHandle is a struct, but setting Target on this local copy changes the runtime's handle
        // entry. Every later conversion of the same slot value therefore sees t.
        handle.Target = t;
        return a;
    }

    /// <summary>
    /// Ends the profile-completion root's lifetime. The expected order is Alloc, Set, any number of
    /// Gets, then exactly one Free.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeProfileCompletionCallbackRoot(ProfileCompletionCallbackRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Must run before SetProfileCompletionCallback or GetProfileCompletionCallback on the same
    /// slot, because those helpers convert whatever value the slot holds into a handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe ProfileCompletionCallbackRoot* AllocProfileCompletionCallbackRoot(ProfileCompletionCallbackRoot* a)
    {
        IntPtr handleValue = (IntPtr)GCHandle.Alloc(null);
        *(int*)a = (int)handleValue.ToPointer();
        return a;
    }

    /// <summary>
    /// Casts the handle's target to the sign-up completion interface. If the slot still reads 0
    /// after the matching Free, the conversion to GCHandle throws InvalidOperationException before
    /// any cast happens.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ICreateSignUpSessionCompletionCallback GetCreateSignUpSessionCompletionCallback(CreateSignUpSessionCompletionCallbackRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        return (ICreateSignUpSessionCompletionCallback)handle.Target;
    }

    /// <summary>
    /// Replaces the target the handle held before. From then on the previous object is no longer
    /// kept reachable through this root.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe CreateSignUpSessionCompletionCallbackRoot* SetCreateSignUpSessionCompletionCallback(CreateSignUpSessionCompletionCallbackRoot* a, ICreateSignUpSessionCompletionCallback t)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        // The target is assigned through the handle, so the root slot itself is unchanged and
        // still holds the same handle value.
        handle.Target = t;
        return a;
    }

    /// <summary>
    /// Frees the sign-up completion handle and zeroes the slot. The object the handle pointed to
    /// stays reachable only if something else still refers to it.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeCreateSignUpSessionCompletionCallbackRoot(CreateSignUpSessionCompletionCallbackRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Starts a sign-up completion root with an empty handle. Get returns null until
    /// SetCreateSignUpSessionCompletionCallback assigns a target.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe CreateSignUpSessionCompletionCallbackRoot* AllocCreateSignUpSessionCompletionCallbackRoot(CreateSignUpSessionCompletionCallbackRoot* a)
    {
        IntPtr handleValue = (IntPtr)GCHandle.Alloc(null);
        *(int*)a = (int)handleValue.ToPointer();
        return a;
    }

    /// <summary>
    /// Returns the sign-in completion object attached to this root. The handle is left allocated,
    /// so this can be called any number of times between Set and Free.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ICreateSignInSessionCompletionCallback GetCreateSignInSessionCompletionCallback(CreateSignInSessionCompletionCallbackRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        return (ICreateSignInSessionCompletionCallback)handle.Target;
    }

    /// <summary>
    /// Attaches the sign-in completion object to the handle already in the slot. The slot must have
    /// been filled by AllocCreateSignInSessionCompletionCallbackRoot first.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe CreateSignInSessionCompletionCallbackRoot* SetCreateSignInSessionCompletionCallback(CreateSignInSessionCompletionCallbackRoot* a, ICreateSignInSessionCompletionCallback t)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Target = t;
        return a;
    }

    /// <summary>
    /// Releases the sign-in completion handle. Writing zero afterwards means a later Get or Free on
    /// this slot fails at the GCHandle conversion instead of reaching a handle that has been
    /// released.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeCreateSignInSessionCompletionCallbackRoot(CreateSignInSessionCompletionCallbackRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Allocates the sign-in completion root's handle with a null target and stores its 32-bit
    /// value in the slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe CreateSignInSessionCompletionCallbackRoot* AllocCreateSignInSessionCompletionCallbackRoot(CreateSignInSessionCompletionCallbackRoot* a)
    {
        IntPtr handleValue = (IntPtr)GCHandle.Alloc(null);
        *(int*)a = (int)handleValue.ToPointer();
        return a;
    }

    /// <summary>
    /// Gives back the two-factor account creation callback held by the root. The result is null if
    /// no target has been set.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ITwoFactorAccountCreationCompletionCallback GetTwoFactorAccountCreationCompletionCallback(TwoFactorAccountCreationCompletionCallbackRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        return (ITwoFactorAccountCreationCompletionCallback)handle.Target;
    }

    /// <summary>
    /// Stores the two-factor account creation callback in the slot's handle and returns the slot
    /// pointer unchanged.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe TwoFactorAccountCreationCompletionCallbackRoot* SetTwoFactorAccountCreationCompletionCallback(TwoFactorAccountCreationCompletionCallbackRoot* a, ITwoFactorAccountCreationCompletionCallback t)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Target = t;
        return a;
    }

    /// <summary>
    /// Frees the two-factor account creation handle and clears the slot to zero.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeTwoFactorAccountCreationCompletionCallbackRoot(TwoFactorAccountCreationCompletionCallbackRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Creates the empty handle that the two-factor account creation Set and Get helpers work on.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe TwoFactorAccountCreationCompletionCallbackRoot* AllocTwoFactorAccountCreationCompletionCallbackRoot(TwoFactorAccountCreationCompletionCallbackRoot* a)
    {
        IntPtr handleValue = (IntPtr)GCHandle.Alloc(null);
        *(int*)a = (int)handleValue.ToPointer();
        return a;
    }

    /// <summary>
    /// Reads the secret code renewal callback from the root's handle. A target that does not
    /// implement ISecretCodeRenewalCallback2 throws InvalidCastException here.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ISecretCodeRenewalCallback2 GetSecretCodeRenewalCallback2(SecretCodeRenewalCallback2Root* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        return (ISecretCodeRenewalCallback2)handle.Target;
    }

    /// <summary>
    /// Assigns the secret code renewal callback as the handle's target. The handle keeps that
    /// object reachable until Free or another Set.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe SecretCodeRenewalCallback2Root* SetSecretCodeRenewalCallback2(SecretCodeRenewalCallback2Root* a, ISecretCodeRenewalCallback2 t)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Target = t;
        return a;
    }

    /// <summary>
    /// Releases the secret code renewal handle. The attribute order differs from the other Free
    /// helpers, which has no effect on behaviour.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeSecretCodeRenewalCallback2Root(SecretCodeRenewalCallback2Root* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Allocates the secret code renewal root's handle. Each call writes a new handle value over
    /// the slot.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe SecretCodeRenewalCallback2Root* AllocSecretCodeRenewalCallback2Root(SecretCodeRenewalCallback2Root* a)
    {
        IntPtr handleValue = (IntPtr)GCHandle.Alloc(null);
        *(int*)a = (int)handleValue.ToPointer();
        return a;
    }

    /// <summary>
    /// Returns the send-secret-code callback stored in the root, or null before any Set.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ISendSecretCodeCallback GetSendSecretCodeCallback(SendSecretCodeCallbackRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        return (ISendSecretCodeCallback)handle.Target;
    }

    /// <summary>
    /// Points the send-secret-code root's handle at t, keeping the callback reachable through the
    /// root.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe SendSecretCodeCallbackRoot* SetSendSecretCodeCallback(SendSecretCodeCallbackRoot* a, ISendSecretCodeCallback t)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Target = t;
        return a;
    }

    /// <summary>
    /// Frees the send-secret-code handle and writes zero to the slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeSendSecretCodeCallbackRoot(SendSecretCodeCallbackRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Creates an empty handle for the send-secret-code root and returns the same slot pointer.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe SendSecretCodeCallbackRoot* AllocSendSecretCodeCallbackRoot(SendSecretCodeCallbackRoot* a)
    {
        IntPtr handleValue = (IntPtr)GCHandle.Alloc(null);
        *(int*)a = (int)handleValue.ToPointer();
        return a;
    }

    /// <summary>
    /// Reads the two-factor login completion callback from the handle kept in the root slot.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ITwoFactorAccountLoginCompletionCallback GetTwoFactorAccountLoginCompletionCallback(TwoFactorAccountLoginCompletionCallbackRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        return (ITwoFactorAccountLoginCompletionCallback)handle.Target;
    }

    /// <summary>
    /// Attaches the two-factor login completion callback. Only the handle's target changes; the
    /// slot keeps its value.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe TwoFactorAccountLoginCompletionCallbackRoot* SetTwoFactorAccountLoginCompletionCallback(TwoFactorAccountLoginCompletionCallbackRoot* a, ITwoFactorAccountLoginCompletionCallback t)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Target = t;
        return a;
    }

    /// <summary>
    /// Releases the two-factor login completion handle. Afterwards the slot reads zero.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeTwoFactorAccountLoginCompletionCallbackRoot(TwoFactorAccountLoginCompletionCallbackRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Allocates the two-factor login completion root's handle with no target.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe TwoFactorAccountLoginCompletionCallbackRoot* AllocTwoFactorAccountLoginCompletionCallbackRoot(TwoFactorAccountLoginCompletionCallbackRoot* a)
    {
        IntPtr handleValue = (IntPtr)GCHandle.Alloc(null);
        *(int*)a = (int)handleValue.ToPointer();
        return a;
    }

    /// <summary>
    /// Returns the captcha renewal callback held by the root. The result is null while the handle
    /// has no target.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ICaptchaRenewalCallback2 GetCaptchaRenewalCallback2(CaptchaRenewalCallback2Root* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        return (ICaptchaRenewalCallback2)handle.Target;
    }

    /// <summary>
    /// Sets the captcha renewal callback as the handle's target, replacing any earlier one.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe CaptchaRenewalCallback2Root* SetCaptchaRenewalCallback2(CaptchaRenewalCallback2Root* a, ICaptchaRenewalCallback2 t)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Target = t;
        return a;
    }

    /// <summary>
    /// Frees the captcha renewal handle and zeroes the slot, so the slot no longer names a live
    /// handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeCaptchaRenewalCallback2Root(CaptchaRenewalCallback2Root* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Creates the captcha renewal root's empty handle and records it in the slot.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe CaptchaRenewalCallback2Root* AllocCaptchaRenewalCallback2Root(CaptchaRenewalCallback2Root* a)
    {
        IntPtr handleValue = (IntPtr)GCHandle.Alloc(null);
        *(int*)a = (int)handleValue.ToPointer();
        return a;
    }

    /// <summary>
    /// Casts the root handle's target to the region list callback interface.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe IGetRegionListCallback GetGetRegionListCallback(GetRegionListCallbackRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        return (IGetRegionListCallback)handle.Target;
    }

    /// <summary>
    /// Stores the region list callback in the handle and returns the root pointer so the call can
    /// be nested.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe GetRegionListCallbackRoot* SetGetRegionListCallback(GetRegionListCallbackRoot* a, IGetRegionListCallback t)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Target = t;
        return a;
    }

    /// <summary>
    /// Releases the region list callback handle and writes zero into the slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeGetRegionListCallbackRoot(GetRegionListCallbackRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Allocates the region list root's handle. Get returns null until SetGetRegionListCallback
    /// runs.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe GetRegionListCallbackRoot* AllocGetRegionListCallbackRoot(GetRegionListCallbackRoot* a)
    {
        IntPtr handleValue = (IntPtr)GCHandle.Alloc(null);
        *(int*)a = (int)handleValue.ToPointer();
        return a;
    }

    /// <summary>
    /// Returns the owner-id-changed event sink held by the root. This file reads and releases this
    /// root kind but does not create it, so the slot must already contain a live handle value.
    /// </summary>
    internal static unsafe IUcpOwnerIdChangedEvent GetUcpOwnerIdChangedEvent(UcpOwnerIdChangedEventRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        return (IUcpOwnerIdChangedEvent)handle.Target;
    }

    /// <summary>
    /// Frees the owner-id-changed event handle and zeroes the slot. Calling it twice throws
    /// InvalidOperationException on the zero value.
    /// </summary>
    internal static unsafe void FreeUcpOwnerIdChangedEventRoot(UcpOwnerIdChangedEventRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Reads the account status event sink from the handle in the root slot.
    /// </summary>
    internal static unsafe IUcpAccountStatusEvent GetUcpAccountStatusEvent(UcpAccountStatusEventRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        return (IUcpAccountStatusEvent)handle.Target;
    }

    /// <summary>
    /// Releases the account status event handle and clears the slot.
    /// </summary>
    internal static unsafe void FreeUcpAccountStatusEventRoot(UcpAccountStatusEventRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Reads the connection status event sink from the root's handle.
    /// </summary>
    internal static unsafe IUcpConnectionStatusEvent GetUcpConnectionStatusEvent(UcpConnectionStatusEventRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        return (IUcpConnectionStatusEvent)handle.Target;
    }

    /// <summary>
    /// Releases the connection status event handle and writes zero to the slot.
    /// </summary>
    internal static unsafe void FreeUcpConnectionStatusEventRoot(UcpConnectionStatusEventRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Turns a managed wrapper into a base product info pointer by casting the address that its
    /// NativeValue reports. The result points wherever the wrapper's native storage is, so it is
    /// valid only as long as that storage is.
    /// </summary>
    internal static unsafe bl.BaseProductInfo* ToNativeBaseProductInfo(EkaStruct value)
    {
        // A null wrapper is rejected here with ArgumentException. Without this check, reading
        // NativeValue through a null reference would throw NullReferenceException instead.
        if (value == null)
        {
            throw new ArgumentException("failed: value != nullptr");
        }
        return (bl.BaseProductInfo*)value.NativeValue;
    }

    /// <summary>
    /// Casts the wrapper's NativeValue to a settings location pointer. A null wrapper throws
    /// ArgumentException.
    /// </summary>
    internal static unsafe ksde.SettingsLocation* ToNativeSettingsLocation(EkaStruct value)
    {
        if (value == null)
        {
            throw new ArgumentException("failed: value != nullptr");
        }
        return (ksde.SettingsLocation*)value.NativeValue;
    }

    /// <summary>
    /// Returns the traffic event sink stored in the root's handle.
    /// </summary>
    internal static unsafe ITrafficEvents GetTrafficEvents(TrafficEventsRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        return (ITrafficEvents)handle.Target;
    }

    /// <summary>
    /// Frees the traffic event handle and zeroes the slot.
    /// </summary>
    internal static unsafe void FreeTrafficEventsRoot(TrafficEventsRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Reinterprets the wrapper's NativeValue as a remaining-traffic info pointer. A null wrapper
    /// throws ArgumentException.
    /// </summary>
    internal static unsafe vpn_client.RemainingTrafficInfo* ToNativeRemainingTrafficInfo(EkaStruct value)
    {
        if (value == null)
        {
            throw new ArgumentException("failed: value != nullptr");
        }
        return (vpn_client.RemainingTrafficInfo*)value.NativeValue;
    }

    /// <summary>
    /// Returns the license event sink held by the root.
    /// </summary>
    internal static unsafe ILicenseEvents GetLicenseEvents(LicenseEventsRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        return (ILicenseEvents)handle.Target;
    }

    /// <summary>
    /// Releases the license event handle and clears the slot.
    /// </summary>
    internal static unsafe void FreeLicenseEventsRoot(LicenseEventsRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Casts the wrapper's NativeValue to a license info pointer after rejecting null with
    /// ArgumentException.
    /// </summary>
    internal static unsafe vpn_client.licenseV2.LicenseInfo* ToNativeLicenseInfo(EkaStruct value)
    {
        if (value == null)
        {
            throw new ArgumentException("failed: value != nullptr");
        }
        return (vpn_client.licenseV2.LicenseInfo*)value.NativeValue;
    }

    /// <summary>
    /// Reads the connection event sink from the root's handle.
    /// </summary>
    internal static unsafe IVpnConnectionEvents GetVpnConnectionEvents(VpnConnectionEventsRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        return (IVpnConnectionEvents)handle.Target;
    }

    /// <summary>
    /// Frees the connection event handle and writes zero to the slot.
    /// </summary>
    internal static unsafe void FreeVpnConnectionEventsRoot(VpnConnectionEventsRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Casts the wrapper's NativeValue to a state extra information pointer. Null input throws
    /// ArgumentException.
    /// </summary>
    internal static unsafe vpn_client.StateExtraInformation* ToNativeStateExtraInformation(EkaStruct value)
    {
        if (value == null)
        {
            throw new ArgumentException("failed: value != nullptr");
        }
        return (vpn_client.StateExtraInformation*)value.NativeValue;
    }

    /// <summary>
    /// Gives the native connection info pointer behind a wrapper. Null input throws
    /// ArgumentException.
    /// </summary>
    internal static unsafe ksde.ConnectionInfo* ToNativeConnectionInfo(EkaStruct value)
    {
        if (value == null)
        {
            throw new ArgumentException("failed: value != nullptr");
        }
        return (ksde.ConnectionInfo*)value.NativeValue;
    }

    /// <summary>
    /// Reads the locations event sink from the root's handle.
    /// </summary>
    internal static unsafe ILocationsEvents GetLocationsEvents(LocationsEventsRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        return (ILocationsEvents)handle.Target;
    }

    /// <summary>
    /// Releases the locations event handle and zeroes the slot.
    /// </summary>
    internal static unsafe void FreeLocationsEventsRoot(LocationsEventsRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Returns the window navigator attached to the root, or null if the handle has no target yet.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe IWindowNavigator GetWindowNavigator(WindowNavigatorRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        return (IWindowNavigator)handle.Target;
    }

    /// <summary>
    /// Attaches a window navigator to the existing handle. The navigator stays reachable through
    /// this root until it is replaced or the root is freed.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe WindowNavigatorRoot* SetWindowNavigator(WindowNavigatorRoot* a, IWindowNavigator t)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Target = t;
        return a;
    }

    /// <summary>
    /// Frees the window navigator handle and clears the slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeWindowNavigatorRoot(WindowNavigatorRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Creates the window navigator root's empty handle. It must precede Set and Get for that slot.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe WindowNavigatorRoot* AllocWindowNavigatorRoot(WindowNavigatorRoot* a)
    {
        IntPtr handleValue = (IntPtr)GCHandle.Alloc(null);
        *(int*)a = (int)handleValue.ToPointer();
        return a;
    }

    /// <summary>
    /// Reads the protection features event sink from the root's handle.
    /// </summary>
    internal static unsafe IProtectionFeaturesEvents GetProtectionFeaturesEvents(ProtectionFeaturesEventsRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        return (IProtectionFeaturesEvents)handle.Target;
    }

    /// <summary>
    /// Releases the protection features event handle and zeroes the slot.
    /// </summary>
    internal static unsafe void FreeProtectionFeaturesEventsRoot(ProtectionFeaturesEventsRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Returns the registration-with-other-product-credentials event sink from the root's handle.
    /// </summary>
    internal static unsafe IUcpRegistrationWithOtherProductCredentialsEvents GetUcpRegistrationWithOtherProductCredentialsEvents(UcpRegistrationWithOtherProductCredentialsEventsRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        return (IUcpRegistrationWithOtherProductCredentialsEvents)handle.Target;
    }

    /// <summary>
    /// Frees the registration event handle and writes zero to the slot.
    /// </summary>
    internal static unsafe void FreeUcpRegistrationWithOtherProductCredentialsEventsRoot(UcpRegistrationWithOtherProductCredentialsEventsRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Reads the monitoring task state event sink from the root.
    /// </summary>
    internal static unsafe IMonitoringTaskStateEvents GetMonitoringTaskStateEvents(MonitoringTaskStateEventsRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        return (IMonitoringTaskStateEvents)handle.Target;
    }

    /// <summary>
    /// Releases the monitoring task state event handle and clears the slot.
    /// </summary>
    internal static unsafe void FreeMonitoringTaskStateEventsRoot(MonitoringTaskStateEventsRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Reads the monitoring task config event sink from the root.
    /// </summary>
    internal static unsafe IMonitoringTaskConfigEvents GetMonitoringTaskConfigEvents(MonitoringTaskConfigEventsRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        return (IMonitoringTaskConfigEvents)handle.Target;
    }

    /// <summary>
    /// Frees the monitoring task config event handle and zeroes the slot.
    /// </summary>
    internal static unsafe void FreeMonitoringTaskConfigEventsRoot(MonitoringTaskConfigEventsRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Casts a wrapper's NativeValue to a monitoring task config pointer, rejecting null with
    /// ArgumentException.
    /// </summary>
    internal static unsafe app_core.facade.MonitoringTaskConfig* ToNativeMonitoringTaskConfig(EkaStruct value)
    {
        if (value == null)
        {
            throw new ArgumentException("failed: value != nullptr");
        }
        return (app_core.facade.MonitoringTaskConfig*)value.NativeValue;
    }

    /// <summary>
    /// Returns the on-demand task config event sink held by the root.
    /// </summary>
    internal static unsafe IOnDemandTaskConfigEvents GetOnDemandTaskConfigEvents(OnDemandTaskConfigEventsRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        return (IOnDemandTaskConfigEvents)handle.Target;
    }

    /// <summary>
    /// Releases the on-demand task config event handle and clears the slot.
    /// </summary>
    internal static unsafe void FreeOnDemandTaskConfigEventsRoot(OnDemandTaskConfigEventsRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Returns the on-demand task state event sink held by the root.
    /// </summary>
    internal static unsafe IOnDemandTaskStateEvents GetOnDemandTaskStateEvents(OnDemandTaskStateEventsRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        return (IOnDemandTaskStateEvents)handle.Target;
    }

    /// <summary>
    /// Frees the on-demand task state event handle and zeroes the slot.
    /// </summary>
    internal static unsafe void FreeOnDemandTaskStateEventsRoot(OnDemandTaskStateEventsRoot* a)
    {
        IntPtr handleValue = (IntPtr)(*(int*)a);
        GCHandle handle = (GCHandle)handleValue;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Casts the wrapper's NativeValue to an optional on-demand task config pointer. Null input
    /// throws ArgumentException.
    /// </summary>
    internal static unsafe app_core.facade.OnDemandTaskConfigOptional* ToNativeOnDemandTaskConfigOptional(EkaStruct value)
    {
        if (value == null)
        {
            throw new ArgumentException("failed: value != nullptr");
        }
        return (app_core.facade.OnDemandTaskConfigOptional*)value.NativeValue;
    }

    /// <summary>
    /// Casts the wrapper's NativeValue to a task settings pointer after the null check.
    /// </summary>
    internal static unsafe app_core.task_manager.TaskSettings* ToNativeTaskSettings(EkaStruct value)
    {
        if (value == null)
        {
            throw new ArgumentException("failed: value != nullptr");
        }
        return (app_core.task_manager.TaskSettings*)value.NativeValue;
    }

    /// <summary>
    /// Casts the wrapper's NativeValue to an execution result pointer. Null input throws
    /// ArgumentException.
    /// </summary>
    internal static unsafe app_core.facade.ExecutionResult* ToNativeExecutionResult(EkaStruct value)
    {
        if (value == null)
        {
            throw new ArgumentException("failed: value != nullptr");
        }
        return (app_core.facade.ExecutionResult*)value.NativeValue;
    }

    /// <summary>
    /// Casts the wrapper's NativeValue to a task timestamps pointer after rejecting null.
    /// </summary>
    internal static unsafe app_core.task_manager.TaskTimestamps* ToNativeTaskTimestamps(EkaStruct value)
    {
        if (value == null)
        {
            throw new ArgumentException("failed: value != nullptr");
        }
        return (app_core.task_manager.TaskTimestamps*)value.NativeValue;
    }

    /// <summary>
    /// Casts the wrapper's NativeValue to a service policy pointer. Null input throws
    /// ArgumentException.
    /// </summary>
    internal static unsafe app_core.facade.ServicePolicy* ToNativeServicePolicy(EkaStruct value)
    {
        if (value == null)
        {
            throw new ArgumentException("failed: value != nullptr");
        }
        return (app_core.facade.ServicePolicy*)value.NativeValue;
    }

    /// <summary>
    /// Casts the wrapper's NativeValue to a service config pointer. As with every ToNative helper
    /// here, the exception message is the same fixed text whichever struct was requested.
    /// </summary>
    internal static unsafe app_core.facade.ServiceConfig* ToNativeServiceConfig(EkaStruct value)
    {
        if (value == null)
        {
            throw new ArgumentException("failed: value != nullptr");
        }
        return (app_core.facade.ServiceConfig*)value.NativeValue;
    }
}
