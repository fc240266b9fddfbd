internal partial class Module1
{
    /// <summary>
    /// Native-to-managed entry point for a reserved license state change. It finds the managed
    /// handler through the stub, converts the native state and code, and turns the handler's
    /// boolean into a status: 0 for true, 1 for false.
    /// </summary>
    internal static unsafe int LicenseManagerEvents_OnReservedLicenseStateChanged(NorveVia.Platform.NativeInterop.Eka.Bl.LicenseManagerEventsStub* l, eka.aqk* state, eka.types.ei* code)
    {
        // The address 8 bytes into the stub is the same slot that the SetTarget methods read a
        // GCHandle value from. The helper receives a pointer to that slot and yields either the
        // handler or null.
        NorveVia.Platform.NativeInterop.Eka.Bl.ILicenseManagerEvents handler = rfi((NorveVia.UI.Clr.bet*)((nint)l + 8));
        if (handler == null) 
        {
            // With no handler attached, the event is reported as not handled. This is the same 1
            // that a handler returning false produces, and none of the arguments is converted.
            return 1;
        }

        try 
        {
            // The conversions sit inside the try block, so a failure while reading the native code
            // or state goes to the exception policy instead of leaving this method.
            string text = pja(code);
            // state is dereferenced here, so it must point at a valid value whenever a handler is
            // present.
            NorveVia.Platform.NativeInterop.Eka.Bl.LicenseState licenseState = scc(*state);
            // Example: a handler returning true gives 0, and one returning false gives 1.
            return handler.OnReservedLicenseStateChanged(licenseState, text) ? 0 : 1;
        }
        catch (System.Exception ex) 
        {
            // Any exception from a conversion or from the handler is passed to the shared policy
            // delegate. If that delegate returns normally, control falls to the error return
            // below; if it throws, the exception leaves this method.
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        // Fixed error code, returned only after a caught exception. It differs from the 0 and 1 of
        // a completed call.
        return -2147483534;
    }

    /// <summary>
    /// Attaches a managed handler to a native stub by replacing the target of the GCHandle kept in
    /// the stub. Later callbacks that look up the handler at the same offset reach the new object.
    /// </summary>
    internal static unsafe void LicenseChangedEvents_SetTarget(NorveVia.Platform.NativeInterop.Eka.Bl.Licensing.LicenseChangedEventsStub* l, NorveVia.Platform.NativeInterop.Eka.Bl.Licensing.ILicenseChangedEvents @object)
    {
        // Only 32 bits are read from offset 8 and widened to a native-size value, which is then
        // treated as the handle.
        nint handlePtr = new System.IntPtr(*(int*)((nint)l + 8));
        // The explicit conversion from IntPtr rebuilds the GCHandle. It throws
        // InvalidOperationException when the value is zero, so the stub's handle must exist before
        // this runs.
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        // Setting Target changes what the existing handle refers to without allocating or freeing
        // a handle, so the stub keeps the same handle value.
        gCHandle.Target = @object;
    }

    /// <summary>
    /// Reports a product license change with the new and previous check info. Both native
    /// structures are converted to managed CheckInfo values before the handler is called.
    /// </summary>
    internal static unsafe int LicenseChangedEvents_OnProductLicenseChanged(NorveVia.Platform.NativeInterop.Eka.Bl.Licensing.LicenseChangedEventsStub* l, bl.CheckInfo* licInfo, bl.CheckInfo* prevInfo)
    {
        NorveVia.Platform.NativeInterop.Eka.Bl.Licensing.ILicenseChangedEvents handler = rfe((NorveVia.UI.Clr.bes*)((nint)l + 8));
        if (handler == null) 
        {
            return 1;
        }

        try 
        {
            // prevInfo is converted first and licInfo second, but the handler receives them as
            // (current, previous). Keep that pairing if these locals are renamed or reordered.
            NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo previous = rxf(prevInfo);
            NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo current = rxf(licInfo);
            return handler.OnProductLicenseChanged(current, previous) ? 0 : 1;
        }
        catch (System.Exception ex) 
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Retargets the stub's GCHandle to this handler with the same read, convert and assign steps
    /// as LicenseChangedEvents_SetTarget.
    /// </summary>
    internal static unsafe void IpmBriefStateEvents_SetTarget(NorveVia.Platform.NativeInterop.Eka.Bl.IpmBriefStateEventsStub* l, NorveVia.Platform.NativeInterop.Eka.Bl.IIpmBriefStateEvents @object)
    {
        nint handlePtr = new System.IntPtr(*(int*)((nint)l + 8));
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        gCHandle.Target = @object;
    }

    /// <summary>
    /// Argument-less notification that the brief state changed. The only work is finding the
    /// handler and mapping its boolean to 0 or 1.
    /// </summary>
    internal static unsafe int IpmBriefStateEvents_OnBriefStateChanged(NorveVia.Platform.NativeInterop.Eka.Bl.IpmBriefStateEventsStub* l)
    {
        NorveVia.Platform.NativeInterop.Eka.Bl.IIpmBriefStateEvents handler = rfb((NorveVia.UI.Clr.ber*)((nint)l + 8));
        if (handler == null) 
        {
            return 1;
        }

        try 
        {
            return handler.OnBriefStateChanged() ? 0 : 1;
        }
        catch (System.Exception ex) 
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Retargets the stub's GCHandle to the transform handler, as the other SetTarget methods here
    /// do.
    /// </summary>
    internal static unsafe void KfaLicenseTransformEvents_SetTarget(NorveVia.Platform.NativeInterop.Eka.Bl.Kfa.Licensing.KfaLicenseTransformEventsStub* l, NorveVia.Platform.NativeInterop.Eka.Bl.Kfa.Licensing.IKfaLicenseTransformEvents @object)
    {
        nint handlePtr = new System.IntPtr(*(int*)((nint)l + 8));
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        gCHandle.Target = @object;
    }

    /// <summary>
    /// Argument-less transform request. A handler returning false yields 1, the same value as
    /// having no handler, so the return value alone does not separate those two cases.
    /// </summary>
    internal static unsafe int KfaLicenseTransformEvents_OnTransformNeeded(NorveVia.Platform.NativeInterop.Eka.Bl.Kfa.Licensing.KfaLicenseTransformEventsStub* l)
    {
        NorveVia.Platform.NativeInterop.Eka.Bl.Kfa.Licensing.IKfaLicenseTransformEvents handler = rez((NorveVia.UI.Clr.beq*)((nint)l + 8));
        if (handler == null) 
        {
            return 1;
        }

        try
        {
            return handler.OnTransformNeeded() ? 0 : 1;
        } 
        catch (System.Exception ex) 
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Delivers the outcome of an accounts check. The native request result is passed unchanged as
    /// an int, and the native breach collection is converted to a managed list.
    /// </summary>
    internal static unsafe int UserAccountsCheckListener_OnAccountsCheckFinished(NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck.UserAccountsCheckListenerStub* l, int requestResult, eka.types.aqm* foundBreaches)
    {
        NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck.IUserAccountsCheckListener handler = rev((bep*)((nint)l + 8));
        if (handler == null) 
        {
            return 1;
        }

        // This conversion runs outside the try block. An exception thrown while converting is
        // therefore not routed through the exception policy, does not produce the error code, and
        // propagates to the caller.
        System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck.AccountsBreach> breaches = tjd(foundBreaches);
        try 
        {
            return handler.OnAccountsCheckFinished(requestResult, breaches) ? 0 : 1;
        }
        catch (System.Exception ex) 
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Delivers the outcome of an account-breach refresh. Here the native data is converted inside
    /// the try block, so conversion failures go to the exception policy.
    /// </summary>
    internal static unsafe int RefreshAccountBreachesListener_OnAccountsCheckFinished(NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck.RefreshAccountBreachesListenerStub* l, int requestResult, bl.user_accounts_check.DetectedCompromisedAccountData* foundNewBreaches)
    {
        NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck.IRefreshAccountBreachesListener handler = req((beo*)((nint)l + 8));
        if (handler == null) 
        {
            return 1;
        }

        try 
        {
            NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck.DetectedCompromisedAccountData data = sce(foundNewBreaches);
            return handler.OnAccountsCheckFinished(requestResult, data) ? 0 : 1;
        }
        catch (System.Exception e) 
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
        }
        return -2147483534;
    }

    /// <summary>
    /// Retargets the GCHandle in a compromised-accounts storage stub, following the same steps as
    /// the other SetTarget methods.
    /// </summary>
    internal static unsafe void DetectedCompromisedAccountsStorageEvents_SetTarget(NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck.DetectedCompromisedAccountsStorageEventsStub* l, NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck.IDetectedCompromisedAccountsStorageEvents @object)
    {
        nint handlePtr = new System.IntPtr(*(int*)((nint)l + 8));
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        gCHandle.Target = @object;
    }

    /// <summary>
    /// Reports a change in stored compromised-account data along with the number of breaches added.
    /// That count is passed through as a 64-bit value with no checks.
    /// </summary>
    internal static unsafe int DetectedCompromisedAccountsStorageEvents_OnStorageChanged(NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck.DetectedCompromisedAccountsStorageEventsStub* l, eka.types.aql* newData, long addedBreachesCount)
    {
        NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck.IDetectedCompromisedAccountsStorageEvents handler = ren((NorveVia.UI.Clr.bel*)((nint)l + 8));
        if (handler == null) 
        {
            return 1;
        }

        // As in UserAccountsCheckListener_OnAccountsCheckFinished, this conversion happens outside
        // the try block, so its exceptions bypass both the policy and the error code.
        System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck.DetectedCompromisedAccountData> data = tje(newData);
        try 
        {
            return handler.OnStorageChanged(data, addedBreachesCount) ? 0 : 1;
        }
        catch (System.Exception e) 
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
        }
        return -2147483534;
    }

    /// <summary>
    /// Retargets the GCHandle in the force-activation stub to the given handler.
    /// </summary>
    internal static unsafe void ProductModeForceActivationChangedEvent_SetTarget(NorveVia.Platform.NativeInterop.Eka.Bl.ProductModeForceActivationChangedEventStub* l, NorveVia.Platform.NativeInterop.Eka.Bl.IProductModeForceActivationChangedEvent @object)
    {
        nint handlePtr = new System.IntPtr(*(int*)((nint)l + 8));
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        gCHandle.Target = @object;
    }

    /// <summary>
    /// mode arrives by value rather than by pointer, so nothing is dereferenced before it is
    /// converted inside the try.
    /// </summary>
    internal static unsafe int ProductModeForceActivationChangedEvent_OnForceModeActivationChanged(NorveVia.Platform.NativeInterop.Eka.Bl.ProductModeForceActivationChangedEventStub* l, eka.aqo mode)
    {
        NorveVia.Platform.NativeInterop.Eka.Bl.IProductModeForceActivationChangedEvent handler = rel((NorveVia.UI.Clr.bek*)((nint)l + 8));
        if (handler == null) 
        {
            return 1;
        }

        try 
        {
            // The conversion is evaluated as an argument, so if it throws, the handler is never
            // called and the catch path runs.
            return handler.OnForceModeActivationChanged(sck(mode)) ? 0 : 1;
        } 
        catch (System.Exception ex) 
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Retargets the GCHandle in a product state stub. Both OnStateChanged and OnBasesDateChanged
    /// later resolve their handler from this same handle.
    /// </summary>
    internal static unsafe void ProductStateEvents_SetTarget(NorveVia.Platform.NativeInterop.Eka.Product.Facade.ProductStateEventsStub* l, NorveVia.Platform.NativeInterop.Eka.Product.Facade.IProductStateEvents @object)
    {
        nint handlePtr = new System.IntPtr(*(int*)((nint)l + 8));
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        gCHandle.Target = @object;
    }

    /// <summary>
    /// Reports a product state and icon pair. Both native values are dereferenced and converted
    /// before the handler sees either one.
    /// </summary>
    internal static unsafe int ProductStateEvents_OnStateChanged(NorveVia.Platform.NativeInterop.Eka.Product.Facade.ProductStateEventsStub* l, eka.aqp* state, eka.aof* icon)
    {
        NorveVia.Platform.NativeInterop.Eka.Product.Facade.IProductStateEvents handler = rej((NorveVia.UI.Clr.bej*)((nint)l + 8));  
        if (handler == null) 
        {
            return 1;
        }
        
        try 
        {
            // The icon is converted before the state. If either conversion throws, the handler is
            // skipped and the error return is used.
            NorveVia.Platform.NativeInterop.Eka.Product.Icon productIcon = rxo(*icon);
            NorveVia.Platform.NativeInterop.Eka.Product.State productState = scl(*state);
            return handler.OnStateChanged(productState, productIcon) ? 0 : 1;
        }
        catch (System.Exception t) 
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(t);
        }
        return -2147483534;
    }

    /// <summary>
    /// Shares the stub and handler lookup with ProductStateEvents_OnStateChanged, so both callbacks
    /// reach the object set by ProductStateEvents_SetTarget.
    /// </summary>
    internal static unsafe int ProductStateEvents_OnBasesDateChanged(NorveVia.Platform.NativeInterop.Eka.Product.Facade.ProductStateEventsStub* l, datetime_t* basesDate)
    {
        NorveVia.Platform.NativeInterop.Eka.Product.Facade.IProductStateEvents handler = rej((NorveVia.UI.Clr.bej*)((nint)l + 8));
        if (handler == null) 
        {
            return 1;
        }

        try 
        {
            // The native date is dereferenced and turned into a System.DateTime inside the try, so
            // a conversion failure is handled by the policy.
            System.DateTime dateTime = piw(*basesDate);
            return handler.OnBasesDateChanged(dateTime) ? 0 : 1;
        }
        catch (System.Exception e) 
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
        }
        return -2147483534;
    }

    /// <summary>
    /// Retargets the GCHandle in the heuristic info stub to the given handler.
    /// </summary>
    internal static unsafe void HeuristicInfoProviderEvents_SetTarget(NorveVia.Platform.NativeInterop.Eka.Sw.HeuristicInfoProviderEventsStub* l, NorveVia.Platform.NativeInterop.Eka.Sw.IHeuristicInfoProviderEvents @object)
    {
        nint handlePtr = new System.IntPtr(*(int*)((nint)l + 8));
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        gCHandle.Target = @object;
    }

    /// <summary>
    /// Argument-less heuristic info change notification, mapped straight to 0 or 1.
    /// </summary>
    internal static unsafe int HeuristicInfoProviderEvents_OnHeuristicInfoChanged(NorveVia.Platform.NativeInterop.Eka.Sw.HeuristicInfoProviderEventsStub* l)
    {
        NorveVia.Platform.NativeInterop.Eka.Sw.IHeuristicInfoProviderEvents handler = reh((NorveVia.UI.Clr.bei*)((nint)l + 8));
        if (handler == null) 
        {
            return 1;
        }

        try 
        {
            return handler.OnHeuristicInfoChanged() ? 0 : 1;
        }
        catch (System.Exception ex) 
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Retargets the GCHandle in the primary license stub to the given handler.
    /// </summary>
    internal static unsafe void PrimaryLicenseChangedEvents_SetTarget(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.PrimaryLicenseChangedEventsStub* l, NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.IPrimaryLicenseChangedEvents @object)
    {
        nint handlePtr = new System.IntPtr(*(int*)((nint)l + 8));
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        gCHandle.Target = @object;
    }

    /// <summary>
    /// Reports a primary license change with the license cell and the new and previous check info.
    /// All three are converted from native structures before the handler runs.
    /// </summary>
    internal static unsafe int PrimaryLicenseChangedEvents_OnPrimaryLicenseChanged(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.PrimaryLicenseChangedEventsStub* l, eka.hc* licenseCell, licensing.facade.product.CheckInfo* newCheckInfo, licensing.facade.product.CheckInfo* prevCheckInfo)
    {
        NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.IPrimaryLicenseChangedEvents handler = ree((NorveVia.UI.Clr.beh*)((nint)l + 8));
        if (handler == null) 
        {
            return 1;
        }

        try 
        {
            // Conversion order is previous, current, then the cell, while the handler receives
            // them as cell, current, previous.
            NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.CheckInfo previous = rzn(prevCheckInfo);
            NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.CheckInfo current = rzn(newCheckInfo);
            NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell cell = rut(*licenseCell);
            return handler.OnPrimaryLicenseChanged(cell, current, previous) ? 0 : 1;
        }
        catch (System.Exception ex) 
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Retargets the GCHandle in a content-update notification stub. The callback below uses a
    /// different stub type, ContentAsyncCallbackStub, and its own lookup helper.
    /// </summary>
    internal static unsafe void ContentUpdateNotification_SetTarget(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.ContentUpdateNotificationStub* l, NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContentUpdateNotification @object)
    {
        nint handlePtr = new System.IntPtr(*(int*)((nint)l + 8));
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        gCHandle.Target = @object;
    }

    /// <summary>
    /// Tells the handler that content is not available, passing the native status by value after
    /// conversion. The result is 0 or 1, as in the other boolean callbacks.
    /// </summary>
    internal static unsafe int ContentAsyncCallback_OnContentIsNotAvailable(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.ContentAsyncCallbackStub* l, eka.aqq status)
    {
        NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContentAsyncCallback handler = rdy((bee*)((nint)l + 8));
        if (handler == null) 
        {
            return 1;
        }

        try 
        {
            return handler.OnContentIsNotAvailable(sco(status)) ? 0 : 1;
        } 
        catch (System.Exception ex) 
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Retargets the GCHandle in the support info collector stub to the given handler.
    /// </summary>
    internal static unsafe void SupportInfoCollectorEvents_SetTarget(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.SupportInfoCollectorEventsStub* l, NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.ISupportInfoCollectorEvents @object)
    {
        nint handlePtr = new System.IntPtr(*(int*)((nint)l + 8));
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        gCHandle.Target = @object;
    }

    /// <summary>
    /// newState is dereferenced inside the try, so a failure converting it is reported through the
    /// policy.
    /// </summary>
    internal static unsafe int SupportInfoCollectorEvents_OnStateChanged(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.SupportInfoCollectorEventsStub* l, eka.aqs* newState)
    {
        NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.ISupportInfoCollectorEvents handler = rdv((NorveVia.UI.Clr.bdz*)((nint)l + 8));
        if (handler == null) 
        {
            return 1;
        }

        try 
        {
            return handler.OnStateChanged(sct(*newState)) ? 0 : 1;
        } 
        catch (System.Exception t) 
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(t);
        }
        return -2147483534;
    }

    /// <summary>
    /// Retargets the GCHandle in the feature provider stub to the given handler.
    /// </summary>
    internal static unsafe void ProductFeatureProviderEvent_SetTarget(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductFeatureProviderEventStub* l, NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductFeatureProviderEvent @object)
    {
        nint handlePtr = new System.IntPtr(*(int*)((nint)l + 8));
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        gCHandle.Target = @object;
    }

    /// <summary>
    /// Reports changed feature statuses to the handler as a managed list.
    /// </summary>
    internal static unsafe int ProductFeatureProviderEvent_OnFeaturesStatusChanged(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductFeatureProviderEventStub* l, eka.types.avt* changedFeaturesStatus)
    {
        NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductFeatureProviderEvent handler = rds((NorveVia.UI.Clr.bdx*)((nint)l + 8));
        if (handler == null)
            return 1;

        // The list is built before the try block, so an exception from this conversion bypasses
        // the exception policy.
        System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductFeatureInfo> features = tjf(changedFeaturesStatus);
        try 
        {
            return handler.OnFeaturesStatusChanged(features) ? 0 : 1;
        } 
        catch (System.Exception e) 
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
        }
        return -2147483534;
    }

    /// <summary>
    /// Returns the handler's ResultCode as an int instead of a 0/1 status. This is the one callback
    /// in this class whose success value comes from the handler's code rather than from a boolean.
    /// </summary>
    internal static unsafe int ExtendLicenseContentAsyncCallback_OnResult(NorveVia.Platform.NativeInterop.Eka.Ipm.ExtendLicenseContentAsyncCallbackStub* l, int result, eka.types.avu* contents)
    {
        NorveVia.Platform.NativeInterop.Eka.Ipm.IExtendLicenseContentAsyncCallback handler = rdo((bdw*)((nint)l + 8));
        if (handler == null)
            return 1;

        // Converted outside the try, as in the other list-taking callbacks here, so failures in it
        // escape without passing through the policy.
        System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.Ipm.ExtendLicenseContent> contentList = tjg(contents);
        try
        {
            NorveVia.Platform.NativeInterop.Eka.ResultCode resultCode = handler.OnResult(result, contentList);
            // Partial import success is collapsed into eFail before returning. For example, a
            // handler returning eImportPartiallySucceded makes this method return the integer
            // value of eFail, while every other code passes through unchanged.
            if (resultCode == NorveVia.Platform.NativeInterop.Eka.ResultCode.eImportPartiallySucceded)
                resultCode = NorveVia.Platform.NativeInterop.Eka.ResultCode.eFail;
            // The cast passes the enum's underlying integer directly to native code.
            return (int)resultCode;
        }
        catch (System.Exception e)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
        }
        return -2147483534;
    }

    /// <summary>
    /// Retargets the GCHandle in the installation state stub. All five installation callbacks below
    /// resolve their handler from this handle.
    /// </summary>
    internal static unsafe void KlProductInstallationStateEvents_SetTarget(NorveVia.Platform.NativeInterop.Eka.Kis.Ui.KlProductInstallationStateEventsStub* l, NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductInstallationStateEvents @object)
    {
        nint handlePtr = new System.IntPtr(*(int*)((nint)l + 8));
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        gCHandle.Target = @object;
    }

    /// <summary>
    /// Forwards download progress. done, total and eta pass through unchanged and are not checked
    /// against each other.
    /// </summary>
    internal static unsafe int KlProductInstallationStateEvents_ProgressChanged(NorveVia.Platform.NativeInterop.Eka.Kis.Ui.KlProductInstallationStateEventsStub* l, ulong done, ulong total, uint eta)
    {
        NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductInstallationStateEvents klproductinstallationstateevents = rdm((NorveVia.UI.Clr.bdu*)((nint)l + 8));
        if (klproductinstallationstateevents == null)
            return 1;

        try
        {
            // The handler is typed as IKlProductInstallationStateEvents, but ProgressChanged is
            // called through IKlProductDownloadEvents. If the object does not implement that
            // interface, the cast throws InvalidCastException inside the try, which goes to the
            // policy and returns the error code.
            return ((NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductDownloadEvents)klproductinstallationstateevents).ProgressChanged(done, total, eta) ? 0 : 1;
        }
        catch (System.Exception e) 
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
        }
        return -2147483534;
    }

    /// <summary>
    /// Reports the end of a download with a native result passed as an int. It uses the same
    /// download-events cast as ProgressChanged.
    /// </summary>
    internal static unsafe int KlProductInstallationStateEvents_DownloadCompleted(NorveVia.Platform.NativeInterop.Eka.Kis.Ui.KlProductInstallationStateEventsStub* l, int result)
    {
        NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductInstallationStateEvents klproductinstallationstateevents = rdm((NorveVia.UI.Clr.bdu*)((nint)l + 8));
        if (klproductinstallationstateevents == null)
        {
            return 1;
        }

        try
        {
            return ((NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductDownloadEvents)klproductinstallationstateevents).DownloadCompleted(result) ? 0 : 1;
        }
        catch (System.Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Download invalidated. It uses the same cast and the same 0/1 mapping as the other download
    /// callbacks.
    /// </summary>
    internal static unsafe int KlProductInstallationStateEvents_DownloadInvalidated(NorveVia.Platform.NativeInterop.Eka.Kis.Ui.KlProductInstallationStateEventsStub* l)
    {
        NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductInstallationStateEvents klproductinstallationstateevents = rdm((NorveVia.UI.Clr.bdu*)((nint)l + 8));
        if (klproductinstallationstateevents == null)
        {
            return 1;
        }

        try
        {
            return ((NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductDownloadEvents)klproductinstallationstateevents).DownloadInvalidated() ? 0 : 1;
        }
        catch (System.Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Download started. It uses the same cast and the same 0/1 mapping as the other download
    /// callbacks.
    /// </summary>
    internal static unsafe int KlProductInstallationStateEvents_DownloadStarted(NorveVia.Platform.NativeInterop.Eka.Kis.Ui.KlProductInstallationStateEventsStub* l)
    {
        NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductInstallationStateEvents klproductinstallationstateevents = rdm((NorveVia.UI.Clr.bdu*)((nint)l + 8));
        if (klproductinstallationstateevents == null)
        {
            return 1;
        }

        try
        {
            return ((NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductDownloadEvents)klproductinstallationstateevents).DownloadStarted() ? 0 : 1;
        }
        catch (System.Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Unlike the download callbacks, this one calls InstallationStateChanged on the
    /// installation-state interface itself, with no cast.
    /// </summary>
    internal static unsafe int KlProductInstallationStateEvents_InstallationStateChanged(NorveVia.Platform.NativeInterop.Eka.Kis.Ui.KlProductInstallationStateEventsStub* l, kis.ui.KlProductInstallationState* state)
    {
        NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductInstallationStateEvents klproductinstallationstateevents = rdm((NorveVia.UI.Clr.bdu*)((nint)l + 8));
        if (klproductinstallationstateevents == null)
            return 1;

        try
        {
            // The state pointer is handed to the conversion helper rather than being dereferenced
            // here.
            return klproductinstallationstateevents.InstallationStateChanged(scx(state)) ? 0 : 1;
        }
        catch (System.Exception e) 
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
        }
        return -2147483534;
    }

    /// <summary>
    /// Retargets the GCHandle in the product update notification stub to the given handler.
    /// </summary>
    internal static unsafe void ProductUpdateNotifications_SetTarget(NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.ProductUpdateNotificationsStub* l, NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateNotifications @object)
    {
        nint handlePtr = new System.IntPtr(*(int*)((nint)l + 8));
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        gCHandle.Target = @object;
    }

    /// <summary>
    /// The notification id arrives by value and is converted inside the try before the handler sees
    /// it.
    /// </summary>
    internal static unsafe int ProductUpdateNotifications_OnNotification(NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.ProductUpdateNotificationsStub* l, eka.arb notificationId)
    {
        NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateNotifications handler = rdj((NorveVia.UI.Clr.bdp*)((nint)l + 8));
        if (handler == null)
        {
            return 1;
        }

        try
        {
            return handler.OnNotification(sdc(notificationId)) ? 0 : 1;
        }
        catch (System.Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Retargets the GCHandle in an error-report notification stub, using the same read, convert
    /// and assign steps as the other SetTarget methods in this class.
    /// </summary>
    internal static unsafe void ErrorReportNotifications_SetTarget(NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.ErrorReportNotificationsStub* l, NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IErrorReportNotifications @object)
    {
        nint handlePtr = new System.IntPtr(*(int*)((nint)l + 8));
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        gCHandle.Target = @object;
    }
}
