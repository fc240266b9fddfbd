/*
 * Lets native structs refer to managed event and listener objects by keeping a GCHandle's integer
 * value in the first eight bytes of a slot; the handle, not the native memory, keeps the target
 * alive. A getter reads that long, turns it back into a GCHandle and casts Target to the expected
 * interface, and a releaser frees the handle and writes 0. Where present, a creator allocates a
 * handle with a null target and a setter replaces that target in place, giving the order create,
 * set, get as needed, then one release. The remaining helpers null-check a Details.EkaStruct
 * wrapper and reinterpret its NativeValue as a typed native pointer.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Clr;
using Eka = NorveVia.Platform.NativeInterop.Eka;
using Details = NorveVia.Platform.NativeInterop.Details;

    internal partial class Module1 {
//  ---------------------------------------------------
//  --------------- EKA Content Update --------------
//  ---------------------------------------------------
        [System.Security.SecuritySafeCritical]
        [System.Diagnostics.DebuggerStepThrough]
        internal unsafe static NativeStartupHandle* CreateEmptyBssHandle(
            NativeStartupHandle* l)
        {
            // Fills a NativeStartupHandle slot with a fresh handle that has no target yet and
            // returns the same pointer, so the call can be nested in an expression. The
            // handle-table entry stays allocated until GCHandle.Free is called on the stored
            // value.
            IntPtr handleValue;
            GCHandle handle;
            // The one-argument GCHandle.Alloc creates a Normal, strong handle, so any object later
            // assigned as its Target is kept alive for as long as the handle exists.
            handle = GCHandle.Alloc(null);
            handleValue = (IntPtr)handle;
            *(long*)(l) = handleValue.ToInt64();
            return l;
        }

        /// <summary>
        /// Reads the long at the start of a ClrRecord50, rebuilds the GCHandle and casts its Target
        /// to the content-update notification interface. A handle created with no target yields
        /// null, and a target that does not implement the interface throws InvalidCastException.
        /// </summary>
        internal unsafe static Eka.ProductPlatform.Ipm.IContentUpdateNotification GetContentUpdateNotification(
            ClrRecord50* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            // In a 32-bit process new IntPtr(long) throws OverflowException for a value outside
            // the int range; values written by the creators in this class come from ToInt64 of a
            // 32-bit IntPtr and so fit.
            handleValue = new IntPtr(*(long*)l);
            // The explicit conversion rejects IntPtr.Zero with InvalidOperationException, so
            // reading a slot that a releaser has already zeroed throws instead of returning an
            // object.
            handle = (GCHandle)handleValue;
            return (Eka.ProductPlatform.Ipm.IContentUpdateNotification)handle.Target;
        }

        /// <summary>
        /// Releases the handle kept in a ClrRecord50 and clears the slot, after which this slot no
        /// longer keeps the notification object alive.
        /// </summary>
        internal unsafe static void FreeContentUpdateHandle(
            ClrRecord50* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            // Free has to run before the slot is overwritten, because the long is the only copy of
            // the handle value here. Writing 0 afterwards makes a second release fail with
            // InvalidOperationException instead of freeing an entry the runtime may already have
            // reused.
            handle.Free();
            *(long*)(l) = 0;
        }

        /// <summary>
        /// Same read, convert and cast steps applied to ClrRecord53; it returns the object the
        /// handle holds, not a copy of it.
        /// </summary>
        internal unsafe static Eka.ProductPlatform.Licensing.IPrimaryLicenseChangedEvents GetPrimaryLicenseChangedEvents(
            ClrRecord53* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            // Only the first eight bytes of the record are read; the rest of ClrRecord53 is left
            // untouched.
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            return (Eka.ProductPlatform.Licensing.IPrimaryLicenseChangedEvents)handle.Target;
        }

        /// <summary>
        /// Release for ClrRecord53 slots. Like every releaser in this class it may run only once
        /// per allocated handle, since a second call finds 0 and throws.
        /// </summary>
        internal unsafe static void FreePrimaryLicenseHandle(
            ClrRecord53* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Free();
            *(long*)(l) = 0;
        }

//  ---------------------------------------------------
//  ---------------- EKA Product Mode ----------------
//  ---------------------------------------------------
        internal unsafe static Eka.Bl.IProductModeForceActivationChangedEvent GetProductModeForceActivationEvent(
            NativeRibbonState* l)
        {
            // Resolves the force-activation event object from a NativeRibbonState slot; a slot
            // whose handle has a null target yields null rather than an exception.
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            return (Eka.Bl.IProductModeForceActivationChangedEvent)handle.Target;
        }

        /// <summary>
        /// Frees the NativeRibbonState slot's handle and zeroes it, so later lookups on that slot
        /// throw InvalidOperationException.
        /// </summary>
        internal unsafe static void FreeForceActivationHandle(
            NativeRibbonState* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Free();
            *(long*)(l) = 0;
        }

//  ---------------------------------------------------
//  --------------- EKA Compromised Accounts --------------
//  ---------------------------------------------------
        internal unsafe static Eka.Bl.UserAccountsCheck.IDetectedCompromisedAccountsStorageEvents GetCompromisedAccountsStorageEvents(
            NativeAlphaState* l)
        {
            // Any target that is not an IDetectedCompromisedAccountsStorageEvents makes the cast
            // throw InvalidCastException, so a slot of this type must only ever hold that
            // interface.
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            return (Eka.Bl.UserAccountsCheck.IDetectedCompromisedAccountsStorageEvents)handle.Target;
        }

        /// <summary>
        /// Release for NativeAlphaState slots: frees first, then zeroes the eight-byte value.
        /// </summary>
        internal unsafe static void FreeCompromisedAccountsHandle(
            NativeAlphaState* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Free();
            *(long*)(l) = 0;
        }

        /// <summary>
        /// Gives native code a typed pointer to the compromised-account data behind the wrapper.
        /// Nothing is copied, so the pointer is usable only while the memory NativeValue addresses
        /// stays allocated.
        /// </summary>
        internal unsafe static bl.user_accounts_check.DetectedCompromisedAccountData* GetCompromisedAccountDataPointer(
            Details.EkaStruct value)
        {
            // A null wrapper throws ArgumentException with a fixed message; the check covers the
            // wrapper only, not the address it carries.
            if (value != null) {

                return (bl.user_accounts_check.DetectedCompromisedAccountData*)(value.NativeValue);
            }
            throw (new ArgumentException("failed: value != nullptr"));
        }

        /// <summary>
        /// Returns whatever listener a NativeSessionHandle slot holds at the moment of the call.
        /// Because the setter swaps the target in place, two calls on the same slot can return
        /// different objects.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal unsafe static Eka.Bl.UserAccountsCheck.IRefreshAccountBreachesListener GetRefreshAccountBreachesListener(
            NativeSessionHandle* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            return (Eka.Bl.UserAccountsCheck.IRefreshAccountBreachesListener)handle.Target;
        }

        /// <summary>
        /// Replaces the target of the existing handle instead of allocating a new one, so the long
        /// in the slot does not change and anything holding that value sees the new listener. The
        /// slot must already hold a live handle, as CreateEmptyBreachesListenerHandle provides; a
        /// zeroed slot throws InvalidOperationException.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        [System.Security.SecurityCritical]
        internal unsafe static NativeSessionHandle* SetRefreshAccountBreachesListener(
            NativeSessionHandle* l,
            Eka.Bl.UserAccountsCheck.IRefreshAccountBreachesListener t)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            // Assigning null is allowed: the handle stays allocated, the getter returns null, and
            // the previous listener is no longer kept alive by this handle.
            handle.Target = t;
            return l;
        }

        /// <summary>
        /// Ends the lifetime begun by CreateEmptyBreachesListenerHandle; the last listener set
        /// becomes collectable once nothing else refers to it, and the slot then reads 0.
        /// </summary>
        [System.Security.SecurityCritical]
        [System.Diagnostics.DebuggerStepThrough]
        internal unsafe static void FreeBreachesListenerHandle(
            NativeSessionHandle* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Free();
            *(long*)(l) = 0;
        }

        /// <summary>
        /// First step of the create, set, get, release sequence for NativeSessionHandle slots. If
        /// the slot already holds a live handle, its value is overwritten and that earlier handle
        /// can no longer be freed through the slot.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        [System.Diagnostics.DebuggerStepThrough]
        internal unsafe static NativeSessionHandle* CreateEmptyBreachesListenerHandle(
            NativeSessionHandle* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            // A handle with a null target gives the slot a fixed value before any listener exists,
            // which lets the setter attach one later without rewriting the slot.
            handle = GCHandle.Alloc(null);
            handleValue = (IntPtr)handle;
            *(long*)(l) = handleValue.ToInt64();
            return l;
        }

        /// <summary>
        /// Looks up the user-accounts-check listener in a NativeStorageHandle slot; it returns null
        /// from creation until SetUserAccountsCheckListener assigns a non-null listener.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal unsafe static Eka.Bl.UserAccountsCheck.IUserAccountsCheckListener GetUserAccountsCheckListener(
            NativeStorageHandle* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            return (Eka.Bl.UserAccountsCheck.IUserAccountsCheckListener)handle.Target;
        }

        /// <summary>
        /// Swaps the listener held by the slot's handle and returns the slot pointer unchanged,
        /// exactly as the breaches-listener setter does for its slot type.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        [System.Security.SecurityCritical]
        internal unsafe static NativeStorageHandle* SetUserAccountsCheckListener(
            NativeStorageHandle* l,
            Eka.Bl.UserAccountsCheck.IUserAccountsCheckListener t)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            // The previous target loses this handle's strong reference as soon as the assignment
            // completes.
            handle.Target = t;
            return l;
        }

        /// <summary>
        /// Release for NativeStorageHandle slots; after it, both the getter and the setter throw on
        /// this slot until a creator fills it again.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        [System.Security.SecurityCritical]
        internal unsafe static void FreeAccountsCheckHandle(
            NativeStorageHandle* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Free();
            *(long*)(l) = 0;
        }

        /// <summary>
        /// Allocates the null-target handle that SetUserAccountsCheckListener later fills, writes
        /// its value into the slot and returns the same pointer.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        [System.Diagnostics.DebuggerStepThrough]
        internal unsafe static NativeStorageHandle* CreateEmptyAccountsCheckHandle(
            NativeStorageHandle* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handle = GCHandle.Alloc(null);
            handleValue = (IntPtr)handle;
            *(long*)(l) = handleValue.ToInt64();
            return l;
        }

//  ---------------------------------------------------
//  ---------------- EKA Sw --------------
//  ---------------------------------------------------
        internal unsafe static Eka.Sw.IHeuristicInfoProviderEvents GetHeuristicInfoProviderEvents(
            ClrRecord56* l)
        {
            // Resolves the heuristic-info provider events object from a ClrRecord56 slot with the
            // shared read, convert and cast steps.
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            return (Eka.Sw.IHeuristicInfoProviderEvents)handle.Target;
        }

        /// <summary>
        /// Release for ClrRecord56 slots; zeroing after Free turns any later lookup on this slot
        /// into an InvalidOperationException.
        /// </summary>
        internal unsafe static void FreeHeuristicInfoHandle(
            ClrRecord56* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Free();
            *(long*)(l) = 0;
        }

//  ---------------------------------------------------
//  ----------------- EKA Product State ---------------
//  ---------------------------------------------------
        internal unsafe static Eka.Product.Facade.IProductStateEvents GetProductStateEvents(
            ClrRecord26* l)
        {
            // Returns the product-state events object held by a ClrRecord26 slot, or null when the
            // handle has no target.
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            return (Eka.Product.Facade.IProductStateEvents)handle.Target;
        }

        /// <summary>
        /// Frees the ClrRecord26 slot's handle; the ordering of free before zero matters for the
        /// same reason as in the other releasers.
        /// </summary>
        internal unsafe static void FreeProductStateHandle(
            ClrRecord26* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Free();
            *(long*)(l) = 0;
        }

//  ---------------------------------------------------
//  ------------------ EKA Kfa Licensing ------------------
//  ---------------------------------------------------
        internal unsafe static Eka.Bl.Kfa.Licensing.IKfaLicenseTransformEvents GetKfaLicenseTransformEvents(
            NativeAnchorState* l)
        {
            // Reads the handle from a NativeAnchorState slot and casts its target to the
            // license-transform events interface.
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            return (Eka.Bl.Kfa.Licensing.IKfaLicenseTransformEvents)handle.Target;
        }

        /// <summary>
        /// Release for NativeAnchorState slots; it throws InvalidOperationException if the slot
        /// already holds 0.
        /// </summary>
        internal unsafe static void FreeKfaLicenseHandle(
            NativeAnchorState* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Free();
            *(long*)(l) = 0;
        }

//  ---------------------------------------------------
//  ------------------ EKA IpmBriefState ------------------
//  ---------------------------------------------------
        internal unsafe static Eka.Bl.IIpmBriefStateEvents GetIpmBriefStateEvents(
            NativeFooterState* l)
        {
            // Resolves the brief-state events object from a NativeFooterState slot.
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            return (Eka.Bl.IIpmBriefStateEvents)handle.Target;
        }

        /// <summary>
        /// Frees and zeroes a NativeFooterState slot, dropping the strong reference the handle
        /// held.
        /// </summary>
        internal unsafe static void FreeIpmBriefStateHandle(
            NativeFooterState* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Free();
            *(long*)(l) = 0;
        }

        /// <summary>
        /// Reinterprets the wrapper's NativeValue as a bl.IpmBriefState pointer; a null wrapper
        /// throws ArgumentException, and no copy of the native struct is made.
        /// </summary>
        internal unsafe static bl.IpmBriefState* GetIpmBriefStatePointer(
            Details.EkaStruct value)
        {
            if (value != null) {

                return (bl.IpmBriefState*)(value.NativeValue);
            }
            throw (new ArgumentException("failed: value != nullptr"));
        }

//  ---------------------------------------------------
//  ------------------ EKA Licensing ------------------
//  ---------------------------------------------------
        internal unsafe static Eka.Bl.Licensing.ILicenseChangedEvents GetLicenseChangedEvents(
            NativeMarginState* l)
        {
            // Reads the handle from a NativeMarginState slot and casts its target to
            // ILicenseChangedEvents; a mismatched target throws InvalidCastException.
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            return (Eka.Bl.Licensing.ILicenseChangedEvents)handle.Target;
        }

        /// <summary>
        /// Release for NativeMarginState slots; it must run once per allocated handle.
        /// </summary>
        internal unsafe static void FreeLicenseChangedHandle(
            NativeMarginState* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Free();
            *(long*)(l) = 0;
        }

        /// <summary>
        /// Returns a LicenseImage pointer addressing the wrapper's native memory directly; writes
        /// through it change that memory, not a copy.
        /// </summary>
        internal unsafe static licensing.facade.product.LicenseImage* GetLicenseImagePointer(
            Details.EkaStruct value)
        {
            if (value != null) {

                return (licensing.facade.product.LicenseImage*)(value.NativeValue);
            }
            throw (new ArgumentException("failed: value != nullptr"));
        }

        /// <summary>
        /// Same null check and reinterpretation as the license-image helper, typed as a CheckInfo
        /// pointer; the wrapper has to hold that struct for the result to be meaningful.
        /// </summary>
        internal unsafe static licensing.facade.product.CheckInfo* GetLicenseCheckInfoPointer(
            Details.EkaStruct value)
        {
            if (value != null) {

                return (licensing.facade.product.CheckInfo*)(value.NativeValue);
            }
            throw (new ArgumentException("failed: value != nullptr"));
        }

//  ---------------------------------------------------
//  ------------------ EKA License Manager ------------------
//  ---------------------------------------------------
        internal unsafe static Eka.Bl.ILicenseManagerEvents GetLicenseManagerEvents(
            NativeIconState* l)
        {
            // Resolves the license-manager events object from a NativeIconState slot.
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            return (Eka.Bl.ILicenseManagerEvents)handle.Target;
        }

        /// <summary>
        /// Frees and zeroes a NativeIconState slot, so a repeated release throws instead of freeing
        /// twice.
        /// </summary>
        internal unsafe static void FreeLicenseManagerHandle(
            NativeIconState* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Free();
            *(long*)(l) = 0;
        }

        /// <summary>
        /// Turns a non-null wrapper into a bl.LicenseCheckData pointer; a null wrapper throws
        /// ArgumentException before any cast happens.
        /// </summary>
        internal unsafe static bl.LicenseCheckData* GetLicenseCheckDataPointer(
            Details.EkaStruct value)
        {
            if (value != null) {

                return (bl.LicenseCheckData*)(value.NativeValue);
            }
            throw (new ArgumentException("failed: value != nullptr"));
        }

//  ---------------------------------------------------
//  ------------------ EKA Licensing AcceptanceFactChanged ------------------
//  ---------------------------------------------------
        internal unsafe static Eka.Licensing.Agreements.IAcceptanceFactChangedEvent GetAcceptanceFactChangedEvent(
            ClrRecord13* l)
        {
            // Reads the handle from a ClrRecord13 slot and casts its target to the
            // acceptance-fact-changed event interface.
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            return (Eka.Licensing.Agreements.IAcceptanceFactChangedEvent)handle.Target;
        }

        /// <summary>
        /// Release for ClrRecord13 slots, following the free-then-zero order used throughout.
        /// </summary>
        internal unsafe static void FreeAcceptanceFactHandle(
            ClrRecord13* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Free();
            *(long*)(l) = 0;
        }

        /// <summary>
        /// Returns the URL feedback object currently held by a NativeTrafficHandle slot; since
        /// SetUrlFeedback replaces targets in place, the result reflects the latest assignment.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal unsafe static Eka.SafeBanking.UserExperience.IUrlFeedback GetUrlFeedback(
            NativeTrafficHandle* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            return (Eka.SafeBanking.UserExperience.IUrlFeedback)handle.Target;
        }

        /// <summary>
        /// Assigns a new URL feedback target to the existing handle and returns the slot pointer;
        /// the slot must hold a live handle, normally from CreateEmptyUrlFeedbackHandle.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        [System.Security.SecurityCritical]
        internal unsafe static NativeTrafficHandle* SetUrlFeedback(
            NativeTrafficHandle* l,
            Eka.SafeBanking.UserExperience.IUrlFeedback t)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Target = t;
            return l;
        }

        /// <summary>
        /// Ends a NativeTrafficHandle slot's lifetime; both getter and setter throw on it
        /// afterwards.
        /// </summary>
        [System.Security.SecurityCritical]
        [System.Diagnostics.DebuggerStepThrough]
        internal unsafe static void FreeUrlFeedbackHandle(
            NativeTrafficHandle* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Free();
            *(long*)(l) = 0;
        }

        /// <summary>
        /// Allocates a handle with no target for a NativeTrafficHandle slot so that SetUrlFeedback
        /// can attach an object later without changing the stored value.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        [System.Diagnostics.DebuggerStepThrough]
        internal unsafe static NativeTrafficHandle* CreateEmptyUrlFeedbackHandle(
            NativeTrafficHandle* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handle = GCHandle.Alloc(null);
            handleValue = (IntPtr)handle;
            *(long*)(l) = handleValue.ToInt64();
            return l;
        }

        /// <summary>
        /// Reinterprets a non-null wrapper as an AdditionalSentInfo pointer; the result addresses
        /// the wrapper's native memory, not a copy.
        /// </summary>
        internal unsafe static safe_banking.user_experience.AdditionalSentInfo* GetAdditionalSentInfoPointer(
            Details.EkaStruct value)
        {
            if (value != null) {

                return (safe_banking.user_experience.AdditionalSentInfo*)(value.NativeValue);
            }
            throw (new ArgumentException("failed: value != nullptr"));
        }

        /// <summary>
        /// Same null check and cast, typed as a UserUrlSettings pointer.
        /// </summary>
        internal unsafe static safe_banking.UserUrlSettings* GetUserUrlSettingsPointer(
            Details.EkaStruct value)
        {
            if (value != null) {

                return (safe_banking.UserUrlSettings*)(value.NativeValue);
            }
            throw (new ArgumentException("failed: value != nullptr"));
        }

        /// <summary>
        /// Same null check and cast, typed as a SafeBrowserStartupInfo pointer; a null wrapper
        /// throws ArgumentException.
        /// </summary>
        internal unsafe static safe_banking.SafeBrowserStartupInfo* GetSafeBrowserStartupInfoPointer(
            Details.EkaStruct value)
        {
            if (value != null) {

                return (safe_banking.SafeBrowserStartupInfo*)(value.NativeValue);
            }
            throw (new ArgumentException("failed: value != nullptr"));
        }

//  ---------------------------------------------------
//  ------------------ EKA REPORTING ------------------
//  ---------------------------------------------------
        internal unsafe static Eka.Bl.Reporting.IReportsWriterEvents GetReportsWriterEvents(
            NativeZOrderState* l)
        {
            // Resolves the reports-writer events object from a NativeZOrderState slot.
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            return (Eka.Bl.Reporting.IReportsWriterEvents)handle.Target;
        }

        /// <summary>
        /// Release for NativeZOrderState slots; after it the slot reads 0.
        /// </summary>
        internal unsafe static void FreeReportsWriterHandle(
            NativeZOrderState* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Free();
            *(long*)(l) = 0;
        }

//  ---------------------------------------------------
//  ------------------ EKA APP CORE ------------------
//  ---------------------------------------------------
        internal unsafe static Eka.AppCore.Facade.IMonitoringTaskStateEvents GetMonitoringTaskStateEvents(
            NativeImageState* l)
        {
            // Reads the handle from a NativeImageState slot and casts its target to the
            // monitoring-task state events interface.
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            return (Eka.AppCore.Facade.IMonitoringTaskStateEvents)handle.Target;
        }

        /// <summary>
        /// Frees and zeroes a NativeImageState slot.
        /// </summary>
        internal unsafe static void FreeMonitoringStateHandle(
            NativeImageState* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Free();
            *(long*)(l) = 0;
        }

        /// <summary>
        /// Reads the handle from a NativeFontState slot and casts its target to the monitoring-task
        /// config events interface.
        /// </summary>
        internal unsafe static Eka.AppCore.Facade.IMonitoringTaskConfigEvents GetMonitoringTaskConfigEvents(
            NativeFontState* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            return (Eka.AppCore.Facade.IMonitoringTaskConfigEvents)handle.Target;
        }

        /// <summary>
        /// Release for NativeFontState slots; a second call throws because the slot already holds
        /// 0.
        /// </summary>
        internal unsafe static void FreeMonitoringConfigHandle(
            NativeFontState* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Free();
            *(long*)(l) = 0;
        }

        /// <summary>
        /// Reinterprets a non-null wrapper as a MonitoringTaskConfig pointer without copying the
        /// struct.
        /// </summary>
        internal unsafe static app_core.facade.MonitoringTaskConfig* GetMonitoringTaskConfigPointer(
            Details.EkaStruct value)
        {
            if (value != null) {

                return (app_core.facade.MonitoringTaskConfig*)(value.NativeValue);
            }
            throw (new ArgumentException("failed: value != nullptr"));
        }

        /// <summary>
        /// Resolves the on-demand task config events object from a NativeRegionState slot.
        /// </summary>
        internal unsafe static Eka.AppCore.Facade.IOnDemandTaskConfigEvents GetOnDemandTaskConfigEvents(
            NativeRegionState* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            return (Eka.AppCore.Facade.IOnDemandTaskConfigEvents)handle.Target;
        }

        /// <summary>
        /// Frees and zeroes a NativeRegionState slot.
        /// </summary>
        internal unsafe static void FreeOnDemandConfigHandle(
            NativeRegionState* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Free();
            *(long*)(l) = 0;
        }

        /// <summary>
        /// Resolves the on-demand task state events object from a NativePathState slot; a
        /// null-target handle yields null.
        /// </summary>
        internal unsafe static Eka.AppCore.Facade.IOnDemandTaskStateEvents GetOnDemandTaskStateEvents(
            NativePathState* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            return (Eka.AppCore.Facade.IOnDemandTaskStateEvents)handle.Target;
        }

        /// <summary>
        /// Release for NativePathState slots.
        /// </summary>
        internal unsafe static void FreeOnDemandStateHandle(
            NativePathState* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Free();
            *(long*)(l) = 0;
        }

        /// <summary>
        /// Reinterprets a non-null wrapper as an OnDemandTaskConfigOptional pointer; the wrapper
        /// itself must not be null or ArgumentException is thrown.
        /// </summary>
        internal unsafe static app_core.facade.OnDemandTaskConfigOptional* GetOnDemandTaskConfigOptionalPointer(
            Details.EkaStruct value)
        {
            if (value != null) {

                return (app_core.facade.OnDemandTaskConfigOptional*)(value.NativeValue);
            }
            throw (new ArgumentException("failed: value != nullptr"));
        }

        /// <summary>
        /// Same null check and cast, typed as a TaskSettings pointer.
        /// </summary>
        internal unsafe static app_core.task_manager.TaskSettings* GetTaskSettingsPointer(
            Details.EkaStruct value)
        {
            if (value != null) {

                return (app_core.task_manager.TaskSettings*)(value.NativeValue);
            }
            throw (new ArgumentException("failed: value != nullptr"));
        }

        /// <summary>
        /// Same null check and cast, typed as an ExecutionResult pointer.
        /// </summary>
        internal unsafe static app_core.facade.ExecutionResult* GetExecutionResultPointer(
            Details.EkaStruct value)
        {
            if (value != null) {

                return (app_core.facade.ExecutionResult*)(value.NativeValue);
            }
            throw (new ArgumentException("failed: value != nullptr"));
        }

        /// <summary>
        /// Same null check and cast, typed as a TaskTimestamps pointer.
        /// </summary>
        internal unsafe static app_core.task_manager.TaskTimestamps* GetTaskTimestampsPointer2(
            Details.EkaStruct value)
        {
            if (value != null) {

                return (app_core.task_manager.TaskTimestamps*)(value.NativeValue);
            }
            throw (new ArgumentException("failed: value != nullptr"));
        }

        /// <summary>
        /// Same null check and cast, typed as a ServicePolicy pointer.
        /// </summary>
        internal unsafe static app_core.facade.ServicePolicy* GetServicePolicyPointer(
            Details.EkaStruct value)
        {
            if (value != null) {

                return (app_core.facade.ServicePolicy*)(value.NativeValue);
            }
            throw (new ArgumentException("failed: value != nullptr"));
        }

        /// <summary>
        /// Same null check and cast, typed as a ServiceConfig pointer.
        /// </summary>
        internal unsafe static app_core.facade.ServiceConfig* GetServiceConfigPointer(
            Details.EkaStruct value)
        {
            if (value != null) {

                return (app_core.facade.ServiceConfig*)(value.NativeValue);
            }
            throw (new ArgumentException("failed: value != nullptr"));
        }

        /// <summary>
        /// Returns the settings modifier currently held by a SettingsModifierHandle slot, or null
        /// until SetSettingsModifier assigns one.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal unsafe static Eka.AppCore.Facade.ISettingsModifier GetSettingsModifier(
            SettingsModifierHandle* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            return (Eka.AppCore.Facade.ISettingsModifier)handle.Target;
        }

        /// <summary>
        /// Replaces the settings modifier on the existing handle and returns the slot pointer; the
        /// stored long stays the same across assignments.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        [System.Security.SecurityCritical]
        internal unsafe static SettingsModifierHandle* SetSettingsModifier(
            SettingsModifierHandle* l,
            Eka.AppCore.Facade.ISettingsModifier t)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Target = t;
            return l;
        }

        /// <summary>
        /// Frees and zeroes a SettingsModifierHandle slot, ending the create, set, get, release
        /// sequence for that slot.
        /// </summary>
        [System.Security.SecurityCritical]
        [System.Diagnostics.DebuggerStepThrough]
        internal unsafe static void FreeSettingsModifierHandle(
            SettingsModifierHandle* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Free();
            *(long*)(l) = 0;
        }

        /// <summary>
        /// Allocates the null-target handle for a SettingsModifierHandle slot; calling it again on
        /// a live slot overwrites the earlier handle's value.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        [System.Diagnostics.DebuggerStepThrough]
        internal unsafe static SettingsModifierHandle* CreateEmptySettingsModifierHandle(
            SettingsModifierHandle* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handle = GCHandle.Alloc(null);
            handleValue = (IntPtr)handle;
            *(long*)(l) = handleValue.ToInt64();
            return l;
        }

        /// <summary>
        /// Reinterprets a non-null wrapper as a DetectionTechnologiesStatistics pointer.
        /// </summary>
        internal unsafe static product.antimalware.statistics.DetectionTechnologiesStatistics* GetDetectionTechnologiesStatisticsPointer(
            Details.EkaStruct value)
        {
            if (value != null) {

                return (product.antimalware.statistics.DetectionTechnologiesStatistics*)(value.NativeValue);
            }
            throw (new ArgumentException("failed: value != nullptr"));
        }

        /// <summary>
        /// Same null check and cast, typed as an AvailablePatchesData pointer.
        /// </summary>
        internal unsafe static watchdog.patch_management.AvailablePatchesData* GetAvailablePatchesDataPointer(
            Details.EkaStruct value)
        {
            if (value != null) {

                return (watchdog.patch_management.AvailablePatchesData*)(value.NativeValue);
            }
            throw (new ArgumentException("failed: value != nullptr"));
        }

        /// <summary>
        /// Same null check and cast, typed as an ApprovedPatchesData pointer.
        /// </summary>
        internal unsafe static watchdog.patch_management.ApprovedPatchesData* GetApprovedPatchesDataPointer(
            Details.EkaStruct value)
        {
            if (value != null) {

                return (watchdog.patch_management.ApprovedPatchesData*)(value.NativeValue);
            }
            throw (new ArgumentException("failed: value != nullptr"));
        }

//  ---------------------------------------------------
//  ------------------ EKA SKIDS ------------------
//  ---------------------------------------------------
        internal unsafe static Eka.Bl.ISafeKidsIntegrationDispositionEvents GetSafeKidsIntegrationDispositionEvents(
            NativeGlyphState* l)
        {
            // Reads the handle from a NativeGlyphState slot and casts its target to the safe-kids
            // disposition events interface.
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            return (Eka.Bl.ISafeKidsIntegrationDispositionEvents)handle.Target;
        }

        /// <summary>
        /// Release for NativeGlyphState slots, freeing before zeroing.
        /// </summary>
        internal unsafe static void FreeSafeKidsHandle(
            NativeGlyphState* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Free();
            *(long*)(l) = 0;
        }

        /// <summary>
        /// Reinterprets a non-null wrapper as a SafeKidsIntegrationDisposition pointer; no data is
        /// copied.
        /// </summary>
        internal unsafe static bl.SafeKidsIntegrationDisposition* GetSafeKidsIntegrationDispositionPointer(
            Details.EkaStruct value)
        {
            if (value != null) {

                return (bl.SafeKidsIntegrationDisposition*)(value.NativeValue);
            }
            throw (new ArgumentException("failed: value != nullptr"));
        }

//  ---------------------------------------------------
//  ------------------ EKA Bl CompatResult ------------------
//  ---------------------------------------------------
        internal unsafe static Eka.Bl.IKlProductCompatibilityEvents GetKlProductCompatibilityEvents(
            NativeBorderState* l)
        {
            // Resolves the product-compatibility events object from a NativeBorderState slot.
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            return (Eka.Bl.IKlProductCompatibilityEvents)handle.Target;
        }

        /// <summary>
        /// Frees and zeroes a NativeBorderState slot.
        /// </summary>
        internal unsafe static void FreeProductCompatibilityHandle(
            NativeBorderState* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Free();
            *(long*)(l) = 0;
        }

//  ---------------------------------------------------
//  ------------------ EKA KIS UI ------------------
//  ---------------------------------------------------
        internal unsafe static Eka.Kis.Ui.IMarketplaceContentEvents GetMarketplaceContentEvents(
            ClrRecord06* l)
        {
            // Reads the handle from a ClrRecord06 slot and casts its target to the marketplace
            // content events interface.
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            return (Eka.Kis.Ui.IMarketplaceContentEvents)handle.Target;
        }

        /// <summary>
        /// Release for ClrRecord06 slots.
        /// </summary>
        internal unsafe static void FreeMarketplaceContentHandle(
            ClrRecord06* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Free();
            *(long*)(l) = 0;
        }

        /// <summary>
        /// Reinterprets a non-null wrapper as an AggregatedLicenseInfo pointer.
        /// </summary>
        internal unsafe static ucp.marketplace.AggregatedLicenseInfo* GetAggregatedLicenseInfoPointer(
            Details.EkaStruct value)
        {
            if (value != null) {

                return (ucp.marketplace.AggregatedLicenseInfo*)(value.NativeValue);
            }
            throw (new ArgumentException("failed: value != nullptr"));
        }

        /// <summary>
        /// Resolves the data-share update events object from a NativeShadowState slot.
        /// </summary>
        internal unsafe static Eka.Bl.IZalsalioDataShareUpdateEvents GetZalsalioDataShareUpdateEvents(
            NativeShadowState* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            return (Eka.Bl.IZalsalioDataShareUpdateEvents)handle.Target;
        }

        /// <summary>
        /// Frees and zeroes a NativeShadowState slot.
        /// </summary>
        internal unsafe static void FreeDataShareUpdateHandle(
            NativeShadowState* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Free();
            *(long*)(l) = 0;
        }

        /// <summary>
        /// A null wrapper throws ArgumentException; otherwise the pointer addresses the wrapper's
        /// native memory directly.
        /// </summary>
        internal unsafe static zalsalio_integration.extensions_storage.ZalsalioBrowserExtensionInstallStatus* GetZalsalioBrowserExtensionInstallStatusPointer(
            Details.EkaStruct value)
        {
            if (value != null) {

                // This is an unchecked reinterpretation. The wrapper must hold a
                // ZalsalioBrowserExtensionInstallStatus.
                return (zalsalio_integration.extensions_storage.ZalsalioBrowserExtensionInstallStatus*)(value.NativeValue);
            }
            throw (new ArgumentException("failed: value != nullptr"));
        }

        /// <summary>
        /// Same null check and cast, typed as a DocumentStatistics pointer.
        /// </summary>
        internal unsafe static zalsalio_integration.storage_statistics.DocumentStatistics* GetZalsalioDocumentStatisticsPointer(
            Details.EkaStruct value)
        {
            if (value != null) {

                return (zalsalio_integration.storage_statistics.DocumentStatistics*)(value.NativeValue);
            }
            throw (new ArgumentException("failed: value != nullptr"));
        }

        /// <summary>
        /// Same null check and cast, typed as a PasswordStatistics pointer.
        /// </summary>
        internal unsafe static zalsalio_integration.storage_statistics.PasswordStatistics* GetZalsalioPasswordStatisticsPointer(
            Details.EkaStruct value)
        {
            if (value != null) {

                return (zalsalio_integration.storage_statistics.PasswordStatistics*)(value.NativeValue);
            }
            throw (new ArgumentException("failed: value != nullptr"));
        }

        /// <summary>
        /// Reads the handle from a ClrRecord02 slot and casts its target to the installation
        /// detection events interface.
        /// </summary>
        internal unsafe static Eka.Kis.Ui.IZalsalioInstallationDetectionEvents GetZalsalioInstallationDetectionEvents(
            ClrRecord02* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            return (Eka.Kis.Ui.IZalsalioInstallationDetectionEvents)handle.Target;
        }

        /// <summary>
        /// Release for ClrRecord02 slots.
        /// </summary>
        internal unsafe static void FreeInstallationDetectionHandle(
            ClrRecord02* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Free();
            *(long*)(l) = 0;
        }

        /// <summary>
        /// Reads the handle from a ClrRecord01 slot and casts its target to the download events
        /// interface.
        /// </summary>
        internal unsafe static Eka.Kis.Ui.IZalsalioDownloadEvents GetZalsalioDownloadEvents(
            ClrRecord01* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            return (Eka.Kis.Ui.IZalsalioDownloadEvents)handle.Target;
        }

        /// <summary>
        /// Frees and zeroes a ClrRecord01 slot.
        /// </summary>
        internal unsafe static void FreeZalsalioDownloadHandle(
            ClrRecord01* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            handle.Free();
            *(long*)(l) = 0;
        }

        /// <summary>
        /// Reads the handle from a NativeBlurState slot and casts its target to the product
        /// download events interface; a zeroed slot throws InvalidOperationException.
        /// </summary>
        internal unsafe static Eka.Kis.Ui.IKlProductDownloadEvents GetKlProductDownloadEvents(
            NativeBlurState* l)
        {
            IntPtr handleValue;
            GCHandle handle;
            handleValue = new IntPtr(*(long*)l);
            handle = (GCHandle)handleValue;
            return (Eka.Kis.Ui.IKlProductDownloadEvents)handle.Target;
        }
    };
