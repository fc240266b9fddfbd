/*
 * Declares the COM-visible structs and interfaces that carry data between native code and the
 * managed setup UI. IBackendHost is a dual interface: its members return values through out
 * parameters and mostly come in Get/Set or Is/Set pairs. IMainWindowContainer is dispatch-only.
 * IMainWindowContainerProvider returns it, IBackendConnectionPoint.Connect receives it, and its
 * SetBackendHost method is given a host as an IDispatch object. The structs use sequential layout,
 * with strings as BSTR and arrays as SAFEARRAY, so their field order is part of the binary
 * contract.
 */
using System.Runtime.InteropServices;

namespace NorveVia.Setup.UI.InteropLayer
{
    // Structs

    [ComVisible(true)]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct InitializationResult
    {
        /// <summary>
        /// A bool field without MarshalAs takes the default struct-field marshaling, a 4-byte Win32
        /// BOOL. The order Succeeded, Hwnd, IsAutotestFacadeLoaded fixes the native offsets.
        /// </summary>
        public bool             Succeeded;
        /// <summary>
        /// IntPtr is pointer-sized, so the struct's size differs between 32-bit and 64-bit
        /// processes.
        /// </summary>
        public System.IntPtr    Hwnd;
        public bool             IsAutotestFacadeLoaded;
    }

    // localization parameter structure
    [ComVisible(true)]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct LocParameter
    {
        /// <summary>
        /// IBackendHost.Localize receives an array of these name/value pairs together with the
        /// lookup key.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string Name;
        [MarshalAs(UnmanagedType.BStr)]
        public string Value;
    }

    [ComVisible(true)]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct LogEventEntry
    {
        /// <summary>
        /// Level is a raw Int32, and nothing here ties it to the EventLevel enum below, so any
        /// integer can arrive.
        /// </summary>
        public System.Int32     Level;
        public System.Int32     ThreadId;
        [MarshalAs(UnmanagedType.BStr)]
        public string           Message;
    }

    [ComVisible(true)]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct ProgramIncompatibleInfo
    {
        /// <summary>
        /// IProgramIncompatibleInfoDispatcher.GetInfos returns items of this struct as a SAFEARRAY.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string    AlienId;
        [MarshalAs(UnmanagedType.BStr)]
        public string    ProductTitle;
        [MarshalAs(UnmanagedType.Bool)]
        public bool      IsAutoRemovable;
    }

    [ComVisible(true)]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct VerificationResult
    {
        /// <summary>
        /// IMainWindowContainer.VerifyWpfSubsystem returns these as an array, pairing an explicit
        /// 4-byte BOOL flag with a BSTR error text.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)]
        public bool    IsValid;
        [MarshalAs(UnmanagedType.BStr)]
        public string  Error;
    }

    [ComVisible(true)]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct MapPair
    {
        /// <summary>
        /// GetPageModel returns the page model as an array of these, so the model is a list of
        /// integer keys with VARIANT values, and the type does not stop a key from repeating.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int  Key;
        /// <summary>
        /// UnmanagedType.Struct on an object field marshals it as a VARIANT, so Value can hold any
        /// variant-compatible type.
        /// </summary>
        [MarshalAs(UnmanagedType.Struct)]
        public object   Value;
    }

    // Interfaces

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("9E832CC3-B906-48C7-802C-AF3A80B8DD8A")]
    public interface IBackendHost
    {
        void OnMainWindowClosed();
        /// <summary>
        /// Both strings use the default COM parameter marshaling for strings, which is BSTR.
        /// </summary>
        void OnActionSubmit(string pageId, string action);

        void GetEulaSettings([Out] out InteropLayer.Settings.EulaSettings settings);
        void SetEulaSettings(InteropLayer.Settings.EulaSettings settings);

        void GetYandexBrowserSettings([Out] out InteropLayer.Settings.YandexBrowserSettings settings);
        void SetYandexBrowserSettings(InteropLayer.Settings.YandexBrowserSettings settings);

        void GetInstallConfirmCancelSettings([Out] out InteropLayer.Settings.InstallConfirmCancelSettings settings);
        void SetInstallConfirmCancelSettings(InteropLayer.Settings.InstallConfirmCancelSettings settings);

        /// <summary>
        /// Flags come back through out parameters instead of return values, in the same
        /// void-returning shape as the rest of the interface.
        /// </summary>
        void IsUseNewVersion([Out] out bool isNewVersion);
        void SetUseNewVersion(bool isUseNewVesion);

        void IsShouldStartProduct([Out] out bool isShouldStartProduct);
        void SetShouldStartProduct(bool isShouldStartProduct);

        void IsKsnAgree([Out] out bool isKsnAgree);
        void SetKsnAgree(bool isKsnAgree);

        void IsAgreeToInstallZALSALIO([Out] out bool isAgreeToInstallZALSALIO);
        void SetAgreeToInstallZALSALIO(bool isAgreeToInstallZALSALIO);

        void IsAgreeToInstallKsdeBundle([Out] out bool isAgreeToInstallKsde);
        void SetAgreeToInstallKsdeBundle(bool isAgreeToInstallKsde);

        void GetZennonixKind([Out][MarshalAs(UnmanagedType.I4)] out int zennonixKind);
        void SetZennonixKind([MarshalAs(UnmanagedType.I4)] int zennonixKind);

        void GetPageModel([Out, MarshalAs(UnmanagedType.SafeArray)] out MapPair[] pageModel);

        /// <summary>
        /// Takes a lookup key and a SAFEARRAY of LocParameter name/value pairs, and returns the
        /// expanded text as a BSTR out parameter.
        /// </summary>
        void Localize([MarshalAs(UnmanagedType.BStr)] string key, 
                        [In, MarshalAs(UnmanagedType.SafeArray)] LocParameter[] parameters, 
                        [Out, MarshalAs(UnmanagedType.BStr)] out string expandedString);

        void GetLangName([Out, MarshalAs(UnmanagedType.BStr)] out string langName);
        void SetLangName([MarshalAs(UnmanagedType.BStr)] string name);

        void GetImageLocalizationResourcesPath([Out, MarshalAs(UnmanagedType.BStr)] out string resourcePath);

        void IsMui([Out] out bool isMui);

        void GetLangList([Out, MarshalAs(UnmanagedType.SafeArray)] out string[] langList);
        void ConvertLangNameToDisplayLangName([MarshalAs(UnmanagedType.BStr)] string name, [Out, MarshalAs(UnmanagedType.BStr)] out string displayLangName);

        void IsGdpr([Out] out bool isGdpr);
        void IsDaldarioVeriSign([MarshalAs(UnmanagedType.BStr)] string path, [Out] out bool isDaldarioVeriSign);

        void GetProductType([Out] out int productType);
        void LogEvent(LogEventEntry entry);
        /// <summary>
        /// Receives a window message with its handle and both parameters, and reports handled and
        /// retVal back as out values.
        /// </summary>
        void WndProc(System.IntPtr  hwnd, int msg, System.IntPtr wParam, System.IntPtr lParam, out bool handled, out System.IntPtr retVal);
        void ShouldSkipLoadTestFacade([Out] out bool shouldSkip);
        /// <summary>
        /// regPath has no MarshalAs, so it uses the default COM string marshaling, BSTR, like the
        /// members that state it explicitly.
        /// </summary>
        void GetTestFacadeInfoRegistryPath([Out] out string regPath);

        void GetTfuOptionalWelcomeSettings([Out] out InteropLayer.Settings.TfuOptionalWelcomeSettings settings);
        void SetTfuOptionalWelcomeSettings(InteropLayer.Settings.TfuOptionalWelcomeSettings settings);
    }

    /// <summary>
    /// This interface is dispatch-only, and Connect receives the window container as an IDispatch
    /// pointer rather than as a typed vtable.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("871C0648-054A-478C-8E32-0797A859C4EF")]
    public interface IBackendConnectionPoint
    {
        void Connect([MarshalAs(UnmanagedType.IDispatch)] IMainWindowContainer mwc);
    }

    // C++ part will cast this object (BackendHost) to IBackendHost by GUID.
    // All C++ calls should pass through binary compatible Dispatch interface.
    // C++ must not call methods by vtable index directly. All calls should invoke using IDispatch wrapper.
    // Our implementation of binary compatible COM clients is level sensitive
    // In future it may be problem with updating other products. Where we will change ordering/set of some interfaces;
    // but now it should be changed when we will divide InteropLayer on two layers on different machines, with VPN-pipe between them for example.

    // Calling this interface from C++ should generate noncached vtable index calls. 

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("29704EF3-29E6-4DCF-9FD6-B29ED0D5F133")]
    public interface IMainWindowContainer
    {
        void VerifyWpfSubsystem([Out, MarshalAs(UnmanagedType.SafeArray)] out VerificationResult[] res);
        void CloseModal();
        void CloseWizard();
        void Hide();
        void SetMakeVisibleOnFirstPage();
        /// <summary>
        /// x and y are VARIANTs, so a caller may pass any variant type, while GetPos returns plain
        /// ints.
        /// </summary>
        void SetPos([MarshalAs(UnmanagedType.Struct)]object x, [MarshalAs(UnmanagedType.Struct)]object y);
        void GetPos(out int x, out int y);
        bool SetProgress(double progress);
        void Show();
        void ShowPage([MarshalAs(UnmanagedType.BStr)]string pageName);
        int StartDlg();
        /// <summary>
        /// The initialization state comes back as a SAFEARRAY of InitializationResult rather than
        /// as a single struct.
        /// </summary>
        void WaitInit([Out, MarshalAs(UnmanagedType.SafeArray)] out InitializationResult[] res);
        /// <summary>
        /// The host is typed as object and marshaled as IDispatch, so any dispatch-capable object
        /// is accepted, not only an IBackendHost.
        /// </summary>
        void SetBackendHost([MarshalAs(UnmanagedType.IDispatch)]object backendHost);
    }

    /// <summary>
    /// Without an InterfaceType attribute, this interface defaults to dual.
    /// </summary>
    [ComVisible(true)]
    [Guid("383E7B87-3474-4858-8828-EDA1EE343D60")]
    public interface IMainWindowContainerProvider
    {
        IMainWindowContainer GetMainWindowContainer();
    }

    /// <summary>
    /// The members are numbered implicitly, from Verbose as 0 through Critical as 4.
    /// </summary>
    public enum EventLevel
    {
        Verbose,
        Information,
        Warning,
        Error,
        Critical
    }
}
