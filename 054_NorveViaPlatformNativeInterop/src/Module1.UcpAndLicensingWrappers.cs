internal partial class Module1
{
	/// <summary>
	/// Overload that accepts the holder type rather than the raw interface pointer.
	/// GetAccountExistenceCheckerPointer pulls the ucp.IAccountExistenceChecker* out of the holder.
	/// Overload resolution on that pointer type then sends the call to the
	/// WrapAccountExistenceChecker overload taking ucp.IAccountExistenceChecker*, which does the
	/// null check and the managed lookup. Every other Wrap method that takes an eka.*Ptr argument
	/// uses the same two-step route.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.IAccountExistenceChecker WrapAccountExistenceChecker(eka.AccountExistenceCheckerPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		// No null check is needed at this level. If the getter yields null, the raw-pointer
		// overload returns null without creating anything.
		return WrapAccountExistenceChecker(GetAccountExistenceCheckerPointer(value), serviceLocatorForCreateLocalObjects);
	}
	/// <summary>
	/// Unwrap methods go in the opposite direction to Wrap: they return the native interface
	/// pointer held by an eka.*Ptr, as is. No managed object is created and no service locator is
	/// involved. The result can be passed straight into native-facing parameters such as the
	/// callback pointers of the requester interfaces.
	/// </summary>
	internal static unsafe ucp.IAuthenticationCallback* UnwrapAuthenticationCallback(eka.AuthenticationCallbackPtr* from)
	{
		return GetAuthenticationCallbackPointer(from);
	}
	internal static unsafe ucp.ICreateSignInSessionCompletionCallback* UnwrapCreateSignInSessionCompletionCallback(eka.CreateSignInSessionCompletionCallbackPtr* from)
	{
		return GetCreateSignInSessionCompletionCallbackPointer(from);
	}
	internal static unsafe ucp.ICreateSignUpSessionCompletionCallback* UnwrapCreateSignUpSessionCompletionCallback(eka.CreateSignUpSessionCompletionCallbackPtr* from)
	{
		return GetCreateSignUpSessionCompletionCallbackPointer(from);
	}
	internal static unsafe ucp.IProfileCompletionCallback* UnwrapProfileCompletionCallback(eka.ProfileCompletionCallbackPtr* from)
	{
		return GetProfileCompletionCallbackPointer(from);
	}
	internal static unsafe ucp.IGetUisDiscoveryExternalIdentityProvidersCallback* UnwrapGetUisDiscoveryExternalIdentityProvidersCallback(eka.GetUisDiscoveryExternalIdentityProvidersCallbackPtr* from)
	{
		return GetGetUisDiscoveryExternalIdentityProvidersCallbackPointer(from);
	}
	/// <summary>
	/// The 2 suffix marks a separate callback interface with its own holder and getter. Mixing it
	/// up with the unnumbered variant above gives a pointer of a different type.
	/// </summary>
	internal static unsafe ucp.IGetUisDiscoveryExternalIdentityProvidersCallback2* UnwrapGetUisDiscoveryExternalIdentityProvidersCallback2(eka.GetUisDiscoveryExternalIdentityProvidersCallback2Ptr* from)
	{
		return GetGetUisDiscoveryExternalIdentityProvidersCallback2Pointer(from);
	}
	/// <summary>
	/// Yields the ucp.licensing.commercial_licenses.IRequestCallback* that
	/// CommercialLicenses.IRequester methods expect. ICommercialLicenseRequester needs the pointer
	/// from UnwrapLicensingCommercialLicenseRequestCallback instead, because the two callback types
	/// are distinct.
	/// </summary>
	internal static unsafe ucp.licensing.commercial_licenses.IRequestCallback* UnwrapCommercialLicensesRequestCallback(eka.CommercialLicensesRequestCallbackPtr* from)
	{
		return GetCommercialLicensesRequestCallbackPointer(from);
	}
	/// <summary>
	/// Pairs with TrialLicense.IRequester.Request. The flat ITrialLicenseRequester takes the
	/// pointer from UnwrapLicensingTrialLicenseRequestCallback instead.
	/// </summary>
	internal static unsafe ucp.licensing.trial_license.IRequestCallback* UnwrapTrialLicenseRequestCallback(eka.TrialLicenseRequestCallbackPtr* from)
	{
		return GetTrialLicenseRequestCallbackPointer(from);
	}
	/// <summary>
	/// The single pointer type returned here serves both Request and Downgrade of
	/// FreeLicense.IRequester.
	/// </summary>
	internal static unsafe ucp.licensing.free_license.IRequestCallback* UnwrapFreeLicenseRequestCallback(eka.FreeLicenseRequestCallbackPtr* from)
	{
		return GetFreeLicenseRequestCallbackPointer(from);
	}
	internal static unsafe ucp.licensing.user_license_signed_binding.IRequestCallback* UnwrapUserLicenseSignedBindingRequestCallback(eka.UserLicenseSignedBindingRequestCallbackPtr* from)
	{
		return GetUserLicenseSignedBindingRequestCallbackPointer(from);
	}
	/// <summary>
	/// Feeds SaasLicenses.IRequester.Request, whose only input is this callback.
	/// </summary>
	internal static unsafe ucp.licensing.saas_licenses.IRequestCallback* UnwrapSaasLicensesRequestCallback(eka.SaasLicensesRequestCallbackPtr* from)
	{
		return GetSaasLicensesRequestCallbackPointer(from);
	}
	internal static unsafe ucp.licensing.license_activation_code.IRequestCallback* UnwrapLicenseActivationCodeRequestCallback(eka.LicenseActivationCodeRequestCallbackPtr* from)
	{
		return GetLicenseActivationCodeRequestCallbackPointer(from);
	}
	internal static unsafe ucp.licensing.trial_availability.IRequestCallback* UnwrapTrialAvailabilityRequestCallback(eka.TrialAvailabilityRequestCallbackPtr* from)
	{
		return GetTrialAvailabilityRequestCallbackPointer(from);
	}
	internal static unsafe ucp.licensing.add_license_by_activation_code.IRequestCallback* UnwrapAddLicenseByActivationCodeRequestCallback(eka.AddLicenseByActivationCodeRequestCallbackPtr* from)
	{
		return GetAddLicenseByActivationCodeRequestCallbackPointer(from);
	}
	internal static unsafe ucp.licensing.deanonymize_user.IRequestCallback* UnwrapDeanonymizeUserRequestCallback(eka.DeanonymizeUserRequestCallbackPtr* from)
	{
		return GetDeanonymizeUserRequestCallbackPointer(from);
	}
	/// <summary>
	/// Methods whose names start with UnwrapLicensing return callback types in the flat
	/// ucp.licensing namespace. They match the flat I…Requester interfaces rather than the
	/// per-feature IRequester ones.
	/// </summary>
	internal static unsafe ucp.licensing.ICommercialLicenseRequestCallback* UnwrapLicensingCommercialLicenseRequestCallback(eka.LicensingCommercialLicenseRequestCallbackPtr* from)
	{
		return GetLicensingCommercialLicenseRequestCallbackPointer(from);
	}
	internal static unsafe ucp.licensing.ITrialLicenseRequestCallback* UnwrapLicensingTrialLicenseRequestCallback(eka.LicensingTrialLicenseRequestCallbackPtr* from)
	{
		return GetLicensingTrialLicenseRequestCallbackPointer(from);
	}
	internal static unsafe ucp.licensing.IFreeLicenseRequestCallback* UnwrapLicensingFreeLicenseRequestCallback(eka.LicensingFreeLicenseRequestCallbackPtr* from)
	{
		return GetLicensingFreeLicenseRequestCallbackPointer(from);
	}
	/// <summary>
	/// Feeds IDaldarioAvailabilityRequester.Request, which takes nothing but this callback and the
	/// out handle.
	/// </summary>
	internal static unsafe ucp.licensing.IDaldarioAvailabilityRequestCallback* UnwrapLicensingDaldarioAvailabilityRequestCallback(eka.LicensingDaldarioAvailabilityRequestCallbackPtr* from)
	{
		return GetLicensingDaldarioAvailabilityRequestCallbackPointer(from);
	}
	internal static unsafe ucp.licensing.IUserLicenseSignedBindingCallback* UnwrapLicensingUserLicenseSignedBindingCallback(eka.LicensingUserLicenseSignedBindingCallbackPtr* from)
	{
		return GetLicensingUserLicenseSignedBindingCallbackPointer(from);
	}
	internal static unsafe ucp.licensing.IAddLicenseByActivationCodeCallback* UnwrapLicensingAddLicenseByActivationCodeCallback(eka.LicensingAddLicenseByActivationCodeCallbackPtr* from)
	{
		return GetLicensingAddLicenseByActivationCodeCallbackPointer(from);
	}
	internal static unsafe ucp.licensing.IGetLicenseByActivationCodeCallback* UnwrapLicensingGetLicenseByActivationCodeCallback(eka.LicensingGetLicenseByActivationCodeCallbackPtr* from)
	{
		return GetLicensingGetLicenseByActivationCodeCallbackPointer(from);
	}
	internal static unsafe ucp.licensing.ILicenseInfoForVpnRequestCallback* UnwrapLicensingLicenseInfoForVpnRequestCallback(eka.LicensingLicenseInfoForVpnRequestCallbackPtr* from)
	{
		return GetLicensingLicenseInfoForVpnRequestCallbackPointer(from);
	}
	/// <summary>
	/// Two premium-services-contacts callback unwrappers exist side by side.
	/// ILicensePremiumServicesContactsRequester.Request accepts only the Callback2 pointer produced
	/// by the next method, not the one returned here.
	/// </summary>
	internal static unsafe ucp.licensing.ILicensePremiumServicesContactsRequestCallback* UnwrapLicensingLicensePremiumServicesContactsRequestCallback(eka.LicensingLicensePremiumServicesContactsRequestCallbackPtr* from)
	{
		return GetLicensingLicensePremiumServicesContactsRequestCallbackPointer(from);
	}
	internal static unsafe ucp.licensing.ILicensePremiumServicesContactsRequestCallback2* UnwrapLicensingLicensePremiumServicesContactsRequestCallback2(eka.LicensingLicensePremiumServicesContactsRequestCallback2Ptr* from)
	{
		return GetLicensingLicensePremiumServicesContactsRequestCallback2Pointer(from);
	}
	/// <summary>
	/// This and the next three unwrappers map one to one onto the four ISharingLicenseProvider
	/// methods, each returning the callback type that one method expects.
	/// </summary>
	internal static unsafe ucp.licensing.sharing_license.IIssueShareLicenseTokenCallback* UnwrapIssueShareLicenseTokenCallback(eka.IssueShareLicenseTokenCallbackPtr* from)
	{
		return GetIssueShareLicenseTokenCallbackPointer(from);
	}
	internal static unsafe ucp.licensing.sharing_license.IGetShareLicenseTokenDataCallback* UnwrapGetShareLicenseTokenDataCallback(eka.GetShareLicenseTokenDataCallbackPtr* from)
	{
		return GetGetShareLicenseTokenDataCallbackPointer(from);
	}
	internal static unsafe ucp.licensing.sharing_license.ICreateSubaccountCallback* UnwrapCreateSubaccountCallback(eka.CreateSubaccountCallbackPtr* from)
	{
		return GetCreateSubaccountCallbackPointer(from);
	}
	internal static unsafe ucp.licensing.sharing_license.IShareLicenseWithSubaccountCallback* UnwrapShareLicenseWithSubaccountCallback(eka.ShareLicenseWithSubaccountCallbackPtr* from)
	{
		return GetShareLicenseWithSubaccountCallbackPointer(from);
	}
	/// <summary>
	/// Returns a ucp.facade.IUcpClient* from its holder by the same getter-only route as the
	/// callbacks above.
	/// </summary>
	internal static unsafe ucp.facade.IUcpClient* UnwrapUcpClient(eka.UcpClientPtr* from)
	{
		return GetUcpClientPointer(from);
	}
	/// <summary>
	/// Holder overload for the commercial requester. It forwards the extracted
	/// ucp.licensing.commercial_licenses.IRequester* to the raw-pointer overload further down,
	/// where the null check and the GetManagedObject lookup happen.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.CommercialLicenses.IRequester WrapCommercialLicensesRequester(eka.CommercialLicensesRequesterPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapCommercialLicensesRequester(GetCommercialLicensesRequesterPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialLicense.IRequester WrapTrialLicenseRequester(eka.TrialLicenseRequesterPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapTrialLicenseRequester(GetTrialLicenseRequesterPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.FreeLicense.IRequester WrapFreeLicenseRequester(eka.FreeLicenseRequesterPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapFreeLicenseRequester(GetFreeLicenseRequesterPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.UserLicenseSignedBinding.IRequester WrapUserLicenseSignedBindingRequester(eka.UserLicenseSignedBindingRequesterPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapUserLicenseSignedBindingRequester(GetUserLicenseSignedBindingRequesterPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SaasLicenses.IRequester WrapSaasLicensesRequester(eka.SaasLicensesRequesterPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapSaasLicensesRequester(GetSaasLicensesRequesterPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.LicenseActivationCode.IRequester WrapLicenseActivationCodeRequester(eka.LicenseActivationCodeRequesterPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapLicenseActivationCodeRequester(GetLicenseActivationCodeRequesterPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialAvailability.IRequester WrapTrialAvailabilityRequester(eka.TrialAvailabilityRequesterPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapTrialAvailabilityRequester(GetTrialAvailabilityRequesterPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.AddLicenseByActivationCode.IRequester WrapAddLicenseByActivationCodeRequester(eka.AddLicenseByActivationCodeRequesterPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapAddLicenseByActivationCodeRequester(GetAddLicenseByActivationCodeRequesterPointer(value), serviceLocatorForCreateLocalObjects);
	}
	/// <summary>
	/// Produces a DeanonymizeUser.IRequester. That interface declares no members of its own, so the
	/// returned object is usable only through IUnknownInterface.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.DeanonymizeUser.IRequester WrapDeanonymizeUserRequester(eka.DeanonymizeUserRequesterPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapDeanonymizeUserRequester(GetDeanonymizeUserRequesterPointer(value), serviceLocatorForCreateLocalObjects);
	}
	/// <summary>
	/// Wrap methods whose names start with WrapLicensing return the flat Licensing interfaces. Each
	/// forwards to its own raw-pointer overload, chosen by the flat native pointer type its getter
	/// returns.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.ICommercialLicenseRequester WrapLicensingCommercialLicenseRequester(eka.LicensingCommercialLicenseRequesterPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapLicensingCommercialLicenseRequester(GetLicensingCommercialLicenseRequesterPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.ITrialLicenseRequester WrapLicensingTrialLicenseRequester(eka.LicensingTrialLicenseRequesterPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapLicensingTrialLicenseRequester(GetLicensingTrialLicenseRequesterPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.IFreeLicenseRequester WrapLicensingFreeLicenseRequester(eka.LicensingFreeLicenseRequesterPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapLicensingFreeLicenseRequester(GetLicensingFreeLicenseRequesterPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.IDaldarioAvailabilityRequester WrapLicensingDaldarioAvailabilityRequester(eka.LicensingDaldarioAvailabilityRequesterPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapLicensingDaldarioAvailabilityRequester(GetLicensingDaldarioAvailabilityRequesterPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.IUserLicenseSignedBindingRequester WrapLicensingUserLicenseSignedBindingRequester(eka.LicensingUserLicenseSignedBindingRequesterPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapLicensingUserLicenseSignedBindingRequester(GetLicensingUserLicenseSignedBindingRequesterPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.IAddLicenseByActivationCodeRequester WrapLicensingAddLicenseByActivationCodeRequester(eka.LicensingAddLicenseByActivationCodeRequesterPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapLicensingAddLicenseByActivationCodeRequester(GetLicensingAddLicenseByActivationCodeRequesterPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.IGetLicenseByActivationCodeRequester WrapLicensingGetLicenseByActivationCodeRequester(eka.LicensingGetLicenseByActivationCodeRequesterPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapLicensingGetLicenseByActivationCodeRequester(GetLicensingGetLicenseByActivationCodeRequesterPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.ILicenseInfoForVpnRequester WrapLicensingLicenseInfoForVpnRequester(eka.LicensingLicenseInfoForVpnRequesterPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapLicensingLicenseInfoForVpnRequester(GetLicensingLicenseInfoForVpnRequesterPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.ILicensePremiumServicesContactsRequester WrapLicensingLicensePremiumServicesContactsRequester(eka.LicensingLicensePremiumServicesContactsRequesterPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapLicensingLicensePremiumServicesContactsRequester(GetLicensingLicensePremiumServicesContactsRequesterPointer(value), serviceLocatorForCreateLocalObjects);
	}
	/// <summary>
	/// Wraps the sharing provider whose four methods take the callbacks produced by
	/// UnwrapIssueShareLicenseTokenCallback through UnwrapShareLicenseWithSubaccountCallback.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense.ISharingLicenseProvider WrapSharingLicenseProvider(eka.SharingLicenseProviderPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapSharingLicenseProvider(GetSharingLicenseProviderPointer(value), serviceLocatorForCreateLocalObjects);
	}
	/// <summary>
	/// Beyond licensing, the same Wrap and Unwrap shapes continue for error reporting, qrcode, bl,
	/// garratra and app_core types. Only the namespaces and getter names change.
	/// </summary>
	internal static unsafe product_platform.error_reporting.IReportingFilesCollectionObserver* UnwrapReportingFilesCollectionObserver(eka.ReportingFilesCollectionObserverPtr* from)
	{
		return GetReportingFilesCollectionObserverPointer(from);
	}
	internal static unsafe product_platform.error_reporting.ISendFilesCallback* UnwrapSendFilesCallback(eka.SendFilesCallbackPtr* from)
	{
		return GetSendFilesCallbackPointer(from);
	}
	/// <summary>
	/// Returns the managed ICancellable type that every request method above hands back through its
	/// out parameter.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.ICancellable WrapCancellable(eka.CancellablePtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapCancellable(GetCancellablePointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe ucp.qrcode.IRegistrationQrCodeRequestCallback* UnwrapRegistrationQrCodeRequestCallback(eka.RegistrationQrCodeRequestCallbackPtr* from)
	{
		return GetRegistrationQrCodeRequestCallbackPointer(from);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.INotificationSettingsFacade WrapNotificationSettingsFacade(eka.NotificationSettingsFacadePtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapNotificationSettingsFacade(GetNotificationSettingsFacadePointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.Alerts.IRequestCompleteCallback WrapAlertsRequestCompleteCallback(eka.AlertsRequestCompleteCallbackPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapAlertsRequestCompleteCallback(GetAlertsRequestCompleteCallbackPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferences WrapIpmUserPreferences(eka.IpmUserPreferencesPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapIpmUserPreferences(GetIpmUserPreferencesPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContent WrapIpmContent(eka.IpmContentPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapIpmContent(GetIpmContentPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContentArray WrapIpmContentArray(eka.IpmContentArrayPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapIpmContentArray(GetIpmContentArrayPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsProvider WrapIpmNewsProvider(eka.IpmNewsProviderPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapIpmNewsProvider(GetIpmNewsProviderPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IUserUrlReservationGuard WrapUserUrlReservationGuard(eka.UserUrlReservationGuardPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapUserUrlReservationGuard(GetUserUrlReservationGuardPointer(value), serviceLocatorForCreateLocalObjects);
	}
	/// <summary>
	/// Returns a bl callback pointer by the same getter-only route. No managed wrapper is involved.
	/// </summary>
	internal static unsafe bl.ILoginByActivationCodeCallback* UnwrapLoginByActivationCodeCallback(eka.LoginByActivationCodeCallbackPtr* from)
	{
		return GetLoginByActivationCodeCallbackPointer(from);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.ILoginByCodeContext WrapLoginByCodeContext(eka.LoginByCodeContextPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapLoginByCodeContext(GetLoginByCodeContextPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe bl.IUcpFacadeCallback* UnwrapUcpFacadeCallback(eka.UcpFacadeCallbackPtr* from)
	{
		return GetUcpFacadeCallbackPointer(from);
	}
	internal static unsafe bl.IDeanonymizationResultCallback* UnwrapDeanonymizationResultCallback(eka.DeanonymizationResultCallbackPtr* from)
	{
		return GetDeanonymizationResultCallbackPointer(from);
	}
	internal static unsafe bl.IDeanonymizationByAnonymousIdCallback* UnwrapDeanonymizationByAnonymousIdCallback(eka.DeanonymizationByAnonymousIdCallbackPtr* from)
	{
		return GetDeanonymizationByAnonymousIdCallbackPointer(from);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IFeatureUsageControl WrapFeatureUsageControl(eka.FeatureUsageControlPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapFeatureUsageControl(GetFeatureUsageControlPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IUiStatisticsControl WrapUiStatisticsControl(eka.UiStatisticsControlPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapUiStatisticsControl(GetUiStatisticsControlPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IStructuredFeatureUsageControl WrapStructuredFeatureUsageControl(eka.StructuredFeatureUsageControlPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapStructuredFeatureUsageControl(GetStructuredFeatureUsageControlPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IUiTechnicalStatisticsControl WrapUiTechnicalStatisticsControl(eka.UiTechnicalStatisticsControlPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapUiTechnicalStatisticsControl(GetUiTechnicalStatisticsControlPointer(value), serviceLocatorForCreateLocalObjects);
	}
	/// <summary>
	/// Unlike the other holder overloads, this one does its own null check instead of delegating to
	/// a raw-pointer overload. It calls GetManagedObject with 0u and applies no cast, so the result
	/// stays typed as IUnknownInterface.
	/// </summary>
	internal static unsafe NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface WrapObject(eka.ObjectPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		eka.IObject* pointer = GetObjectPointer(value);
		// Example: a holder whose GetObjectPointer yields null returns null and skips
		// GetManagedObject entirely. Any non-null pointer is passed through with the constant 0u
		// and the caller's service locator.
		return pointer != null ? GetManagedObject(pointer, 0u, serviceLocatorForCreateLocalObjects) : null;
	}
	/// <summary>
	/// Uses ExtractObjectPointer, not the GetObjectPointer that WrapObject uses. Keep the two
	/// helpers distinct when editing, since they are separate calls.
	/// </summary>
	internal static unsafe eka.IObject* UnwrapObject(eka.ObjectPtr* from)
	{
		return ExtractObjectPointer(from);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IMultiProductNotificationLockGuard WrapMultiProductNotificationLockGuard(eka.MultiProductNotificationLockGuardPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapMultiProductNotificationLockGuard(GetMultiProductNotificationLockGuardPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe bl.sso.IUisTokenProviderCallback* UnwrapUisTokenProviderCallback(eka.UisTokenProviderCallbackPtr* from)
	{
		return GetUisTokenProviderCallbackPointer(from);
	}
	/// <summary>
	/// Returns a managed subscription object by the holder route: the getter extracts the raw
	/// pointer and the raw-pointer overload builds the wrapper.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Garratra.IKisLicenseEventsSubscription WrapKisLicenseEventsSubscription(eka.KisLicenseEventsSubscriptionPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapKisLicenseEventsSubscription(GetKisLicenseEventsSubscriptionPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Garratra.InterproductFacade.IKisAntiTrackingStateEventsSubscription WrapKisAntiTrackingStateEventsSubscription(eka.KisAntiTrackingStateEventsSubscriptionPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapKisAntiTrackingStateEventsSubscription(GetKisAntiTrackingStateEventsSubscriptionPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Garratra.InterproductFacade.IKisAntiBannerStateEventsSubscription WrapKisAntiBannerStateEventsSubscription(eka.KisAntiBannerStateEventsSubscriptionPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapKisAntiBannerStateEventsSubscription(GetKisAntiBannerStateEventsSubscriptionPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Garratra.IKisFacadeAdapter WrapKisFacadeAdapter(eka.KisFacadeAdapterPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapKisFacadeAdapter(GetKisFacadeAdapterPointer(value), serviceLocatorForCreateLocalObjects);
	}
	/// <summary>
	/// Returns a bl.ISsoRequestResult* unchanged from its holder. The caller gets a native pointer,
	/// not a managed object.
	/// </summary>
	internal static unsafe bl.ISsoRequestResult* UnwrapSsoRequestResult(eka.SsoRequestResultPtr* from)
	{
		return GetSsoRequestResultPointer(from);
	}
	internal static unsafe garratra.IVpnProviderRegionalSettingsRequestCallback* UnwrapVpnProviderRegionalSettingsRequestCallback(eka.VpnProviderRegionalSettingsRequestCallbackPtr* from)
	{
		return GetVpnProviderRegionalSettingsRequestCallbackPointer(from);
	}
	internal static unsafe garratra.IVpnProviderModeRequestCallback* UnwrapVpnProviderModeRequestCallback(eka.VpnProviderModeRequestCallbackPtr* from)
	{
		return GetVpnProviderModeRequestCallbackPointer(from);
	}
	internal static unsafe garratra.ILicenseRequestCallback* UnwrapLicenseRequestCallback(eka.LicenseRequestCallbackPtr* from)
	{
		return GetLicenseRequestCallbackPointer(from);
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnStatement WrapVpnStatement(eka.VpnStatementPtr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return WrapVpnStatement(GetVpnStatementPointer(value), serviceLocatorForCreateLocalObjects);
	}
	internal static unsafe bl.acquisition_offer.v2.IOfferRequestCallback* UnwrapOfferRequestCallback(eka.OfferRequestCallbackPtr* from)
	{
		return GetOfferRequestCallbackPointer(from);
	}
	/// <summary>
	/// The returned pointer type sits in a versioned namespace. A callback from another version is
	/// a different pointer type and will not convert implicitly.
	/// </summary>
	internal static unsafe garratra.acquisition_offer.v2.product_cat.ICatalogRequestCallback* UnwrapCatalogRequestCallback(eka.CatalogRequestCallbackPtr* from)
	{
		return GetCatalogRequestCallbackPointer(from);
	}
	internal static unsafe app_core.facade.IServiceSettingsEvents* UnwrapServiceSettingsEvents(eka.ServiceSettingsEventsPtr* from)
	{
		return GetServiceSettingsEventsPointer(from);
	}
	internal static unsafe garratra.interproduct_facade.IKisAntiTrackingStateEvents* UnwrapKisAntiTrackingStateEvents(eka.KisAntiTrackingStateEventsPtr* from)
	{
		return GetKisAntiTrackingStateEventsPointer(from);
	}
	internal static unsafe garratra.interproduct_facade.IKisAntiBannerStateEvents* UnwrapKisAntiBannerStateEvents(eka.KisAntiBannerStateEventsPtr* from)
	{
		return GetKisAntiBannerStateEventsPointer(from);
	}
	internal static unsafe garratra.IKisLicenseEvents* UnwrapKisLicenseEvents(eka.KisLicenseEventsPtr* from)
	{
		return GetKisLicenseEventsPointer(from);
	}
	/// <summary>
	/// Takes the raw eka.IServiceLocator* directly, with no holder overload. The native locator
	/// type and the managed IServiceLocator being returned are different types in different
	/// namespaces.
	/// </summary>
	internal static unsafe NorveVia.UI.Framework.Eka.NativeServices.IServiceLocator WrapServiceLocator(eka.IServiceLocator* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		// Trace: a null value returns null without calling GetManagedObject. A non-null value is
		// reinterpreted as eka.IObject* and passed to GetManagedObject with this overload's
		// constant and the locator, and the result is cast. A null from GetManagedObject passes
		// the cast as null. A non-null object that does not implement the managed IServiceLocator
		// makes the explicit cast throw InvalidCastException.
		return value != null ? (NorveVia.UI.Framework.Eka.NativeServices.IServiceLocator)GetManagedObject((eka.IObject*)value, 2226502663u, serviceLocatorForCreateLocalObjects) : null;
	}
	/// <summary>
	/// From here on, each raw-pointer overload follows one pattern. A null check returns null.
	/// Otherwise the pointer is cast to eka.IObject*, GetManagedObject is called with a constant
	/// specific to that overload, and the result is cast to the target interface.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.Temporary.IUpdatableSettingsUpdateTransaction WrapUpdatableSettingsUpdateTransaction(app_core.facade.temporary.IUpdatableSettingsUpdateTransaction* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		// The pointer cast to eka.IObject* is a plain reinterpretation with no address adjustment,
		// so it relies on the native interface pointer being usable as an eka.IObject*.
		return value != null ? (NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.Temporary.IUpdatableSettingsUpdateTransaction)GetManagedObject((eka.IObject*)value, 3309052258u, serviceLocatorForCreateLocalObjects) : null;
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTask WrapOnDemandTask(app_core.facade.IOnDemandTask* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return value != null ? (NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTask)GetManagedObject((eka.IObject*)value, 3965064929u, serviceLocatorForCreateLocalObjects) : null;
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSession WrapOnDemandTaskSession(app_core.facade.IOnDemandTaskSession* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return value != null ? (NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSession)GetManagedObject((eka.IObject*)value, 1146840198u, serviceLocatorForCreateLocalObjects) : null;
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSessionController WrapOnDemandTaskSessionController(app_core.facade.IOnDemandTaskSessionController* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return value != null ? (NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSessionController)GetManagedObject((eka.IObject*)value, 1362326110u, serviceLocatorForCreateLocalObjects) : null;
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.ITaskType WrapTaskType(app_core.task_manager.ITaskType* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return value != null ? (NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.ITaskType)GetManagedObject((eka.IObject*)value, 3698687659u, serviceLocatorForCreateLocalObjects) : null;
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IMonitoringTask WrapMonitoringTask(app_core.facade.IMonitoringTask* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return value != null ? (NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IMonitoringTask)GetManagedObject((eka.IObject*)value, 2878820584u, serviceLocatorForCreateLocalObjects) : null;
	}
	/// <summary>
	/// Here the parameter is the eka interface itself, with no holder type, so there is no second
	/// overload that routes through a getter.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController WrapAsyncOperationController(eka.IAsyncOperationController* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return value != null ? (NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController)GetManagedObject((eka.IObject*)value, 4018196012u, serviceLocatorForCreateLocalObjects) : null;
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.ISignInSession WrapSignInSession(ucp.ISignInSession* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return value != null ? (NorveVia.Platform.NativeInterop.Eka.Ucp.ISignInSession)GetManagedObject((eka.IObject*)value, 3178636694u, serviceLocatorForCreateLocalObjects) : null;
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.ISignUpSession WrapSignUpSession(ucp.ISignUpSession* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return value != null ? (NorveVia.Platform.NativeInterop.Eka.Ucp.ISignUpSession)GetManagedObject((eka.IObject*)value, 2662578154u, serviceLocatorForCreateLocalObjects) : null;
	}
	/// <summary>
	/// Final target of the holder overload at the top of the class for the same interface. That
	/// overload reaches this one only through the ucp.IAccountExistenceChecker* its getter returns.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.IAccountExistenceChecker WrapAccountExistenceChecker(ucp.IAccountExistenceChecker* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		return value != null ? (NorveVia.Platform.NativeInterop.Eka.Ucp.IAccountExistenceChecker)GetManagedObject((eka.IObject*)value, 1060831138u, serviceLocatorForCreateLocalObjects) : null;
	}
	/// <summary>
	/// Target of WrapCommercialLicensesRequester's holder overload. Among the shown overloads no
	/// two pass the same constant to GetManagedObject, so copy the value unchanged when duplicating
	/// this pattern.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.CommercialLicenses.IRequester WrapCommercialLicensesRequester(ucp.licensing.commercial_licenses.IRequester* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		// If the object GetManagedObject returns is not a CommercialLicenses.IRequester, the
		// explicit cast throws. It does not fall back to null.
		return value != null ? (NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.CommercialLicenses.IRequester)GetManagedObject((eka.IObject*)value, 2827432188u, serviceLocatorForCreateLocalObjects) : null;
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialLicense.IRequester WrapTrialLicenseRequester(ucp.licensing.trial_license.IRequester* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		// Returns the managed TrialLicense.IRequester, or null when value is null, with its own
		// constant for the lookup.
		return value != null ? (NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialLicense.IRequester)GetManagedObject((eka.IObject*)value, 225784355u, serviceLocatorForCreateLocalObjects) : null;
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.FreeLicense.IRequester WrapFreeLicenseRequester(ucp.licensing.free_license.IRequester* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		// The resulting FreeLicense.IRequester exposes Request and Downgrade over the native
		// pointer passed in here.
		return value != null ? (NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.FreeLicense.IRequester)GetManagedObject((eka.IObject*)value, 1594542375u, serviceLocatorForCreateLocalObjects) : null;
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.UserLicenseSignedBinding.IRequester WrapUserLicenseSignedBindingRequester(ucp.licensing.user_license_signed_binding.IRequester* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		// Null in gives null out. Otherwise the wrapper exposes the ulong-licenseId Request of
		// UserLicenseSignedBinding.IRequester.
		return value != null ? (NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.UserLicenseSignedBinding.IRequester)GetManagedObject((eka.IObject*)value, 3376562457u, serviceLocatorForCreateLocalObjects) : null;
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SaasLicenses.IRequester WrapSaasLicensesRequester(ucp.licensing.saas_licenses.IRequester* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		// Same null handling and cast as the overloads above, targeting SaasLicenses.IRequester.
		return value != null ? (NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SaasLicenses.IRequester)GetManagedObject((eka.IObject*)value, 3819372143u, serviceLocatorForCreateLocalObjects) : null;
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.LicenseActivationCode.IRequester WrapLicenseActivationCodeRequester(ucp.licensing.license_activation_code.IRequester* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		// Wraps the activation-code requester. Its counterpart in the flat namespace is
		// IGetLicenseByActivationCodeRequester, which is reached through a separate WrapLicensing
		// method.
		return value != null ? (NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.LicenseActivationCode.IRequester)GetManagedObject((eka.IObject*)value, 3960122309u, serviceLocatorForCreateLocalObjects) : null;
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialAvailability.IRequester WrapTrialAvailabilityRequester(ucp.licensing.trial_availability.IRequester* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		// Returns the managed TrialAvailability.IRequester. Its holder overload is
		// WrapTrialAvailabilityRequester taking eka.TrialAvailabilityRequesterPtr*.
		return value != null ? (NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialAvailability.IRequester)GetManagedObject((eka.IObject*)value, 3234577311u, serviceLocatorForCreateLocalObjects) : null;
	}
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.AddLicenseByActivationCode.IRequester WrapAddLicenseByActivationCodeRequester(ucp.licensing.add_license_by_activation_code.IRequester* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
	{
		// Last licensing overload of this pattern. A null value returns null, and a non-null one
		// yields an AddLicenseByActivationCode.IRequester whose Request takes userAccount before
		// activationCode.
		return value != null ? (NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.AddLicenseByActivationCode.IRequester)GetManagedObject((eka.IObject*)value, 3728018626u, serviceLocatorForCreateLocalObjects) : null;
	}
}
