/*
 * Decides whether a crash exception should be left out of dumps by matching the text of its stack
 * trace against lists of method signatures, one list per exception type. Every list starts from an
 * initializer default and has a protected setter, so a derived config can replace any of them. The
 * public checks choose lists in different ways: by the runtime type of an exception, by a set of
 * scope flags, by separate Win7 lists, or by type alone for first-chance exceptions. The
 * signature-based checks pass their chosen list to one private matcher, which tests each
 * '+'-separated signature against the trace in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Core.Exceptions.Enums;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.SystemInfo;

namespace NorveVia.UI.Core.Exceptions
{
    /// <summary>
    /// Provides configuration for signatures of possible crash exceptions.
    /// </summary>
    public abstract class ExceptionSignaturesConfigBase : IExceptionSignaturesConfig
    {
        #region Public properties
        /// <summary>
        /// Gets value indicating whether customization skins rollback is needed on failure.
        /// </summary>
        public bool IsCustomSkinRollbackOnFailSupported { get; }

        /// <summary>
        /// Gets value indicating whether bsod event generation is needed on application startup.
        /// </summary>
        public bool IsGeneratingBsodEventRequired { get; }

        /// <inheritdoc/>
        public IEnumerable<string> ExcludedArgumentExceptionSignatures { get; protected set; } = new[]
        {
            "System.Windows.Ink.StrokeCollection",
            "System.Windows.Input.PenThreadWorker.ThreadProc",
            "System.Globalization.CultureInfo..ctor",
            "System.Drawing.Font.FromLogFont",
            "System.Windows.Automation.Provider.AutomationInteropProvider.HostProviderFromHandle",
            "MS.Internal.TextFormatting.TextFormatterImp.FormatLine",
            "MS.Internal.Automation.TextRangeAdaptor.System.Windows.Automation",
            "System.Windows.Documents.TextPointer..ctor",
            "MS.Internal.Automation.ElementUtil.Invoke",
            "System.Windows.Forms.IntSecurity.UnsafeGetFullPath",
            "System.Windows.Forms.WindowsFormsSynchronizationContext.Send",
            "Windows.UI.Notifications.ToastNotificationHistory.GetHistory",
            "NorveVia.UI.Platform.Toasts.WinAppNotificationQueueManager.RemoveToast",
            "NorveVia.UI.Platform.Toasts.WinAppNotificationQueueManager.SendToast",
            "MS.Internal.WindowsRuntime.Windows.UI.ViewManagement.InputPane..cctor",
            "System.Uri.InitializeUri",
            "System.Windows.Documents.TextStore.ValidateCharOffset",
            "System.TimeZoneInfo.TryGetTimeZoneByRegistryKey",
            "NorveVia.Platform.BL.SingleSignOn.HtmlStubGenerator`1.AppendLocalizedStrings",
            "System.Globalization.RegionInfo..ctor",
            "System.Globalization.CultureInfo..ctor",
            "System.DateTimeFormat.TryFormat",
            "System.DateTime.TryFormat",
            "DefaultInterpolatedStringHandler.AppendFormatted+Calendar.CheckTicksRange",
            "DefaultInterpolatedStringHandler.AppendFormatted+CalendarHelper.CheckTicksRange",
            "MS.Utility.FrugalStructList`1.get_Item",
            "MS.Internal.Automation.ElementProxy.get_HostRawElementProvider",
            "System.Windows.Baml2006.Baml2006Reader.Logic_GetFullXmlns",
            "System.IO.Packaging.PackUriHelper.GetPartUriComponent",
            "System.Xml.XmlTextReaderImpl.GetChars",
            "System.Windows.Baml2006.Baml2006Reader.ReadObject",
            "NorveVia.UI.Core.Browser.EdgeBrowserControl.DecodeRawHtml",
            "Microsoft.Web.WebView2.Core.CoreWebView2Controller.MoveFocus",
            "Microsoft.Web.WebView2.Core.CoreWebView2Controller.OnAcceleratorKeyPressed",
            "System.Windows.Interop.D3DImage.SetBackBuffer",
            "Grpc.Core.Internal.BatchContextSafeHandle.GetReceivedStatusOnClient",
            "Microsoft.Web.WebView2.Wpf.WebView2.CoreWebView2Controller_AcceleratorKeyPressed",
        };

        /// <inheritdoc/>
        public IEnumerable<string> ExcludedArgumentExceptionSignaturesOnWin7 { get; protected set; } = Enumerable.Empty<string>();

        /// <inheritdoc/>
        public IEnumerable<string> ExcludedInvalidOperationExceptionSignatures { get; protected set; } = new[]
        {
            "System.Windows.Input.StylusLogic",
            "System.Windows.Input.WispTabletDevice..ctor",
            "System.Windows.Threading.Dispatcher.WndProcHook",
            "System.Windows.Window.DragMove",
            "System.DirectoryServices.Interop.UnsafeNativeMethods.ADsOpenObject",
            "System.Windows.Automation.Peers.UIElementAutomationPeer.SetFocusCore",
            "NorveVia.UI.Core.Localization.Engine.LocalizationEngine.LoadImage",
            "MS.Internal.Automation.TextAdaptor.System.Windows.Automation.Provider.ITextProvider.GetSelection",
            "MS.Win32.Penimc.UnsafeNativeMethods.EnsurePenImcClassesActivated",
            "System.Windows.Automation.Peers.PasswordBoxAutomationPeer.System.Windows.Automation.Provider.IValueProvider.get_Value",
            "MS.Internal.Automation.ElementUtil.Invoke",
            "MS.Internal.Documents.UndoManager.Undo",
            "System.Net.FileWebResponse..ctor",
            "System.Windows.Media.ColorContext.Initialize",
            "System.Net.Sockets.NetworkStream.get_InternalSocket",
            "NorveVia.UI.Core.Exceptions.Diagnostics.DiagnosticsCollector.Collect",
            "NorveVia.UI.Core.Serialization.StructSerializerBase.SerializeToXmlString",
            "NorveVia.UI.Core.Browser.Services.Network.SiteAvailabilityProvider.CheckSiteAvailable",
            "System.Windows.Forms.WebBrowser.get_AxIWebBrowser2",
            "Autotest.Utilities.Remoting.Proto.EventSink.EventSinkClient.OnEvent",
            "NorveVia.Platform.BL.SingleSignOn.SingleSignOnSession",
            "NorveVia.UI.Platform.Toasts.WinAppNotificationQueueManager.RemoveToast",
            "NorveVia.UI.Platform.Toasts.WinAppNotificationQueueManager.SendToast",
            "System.Windows.Media.Imaging.BitmapDecoder.GetIStreamFromStream",
            "System.Windows.Media.Imaging.BitmapDecoder.SetupDecoderFromUriOrStream",
            "System.Net.FileWebRequest.CreateResponse",
            "Microsoft.Web.WebView2.Core.CoreWebView2.Stop",
            "Microsoft.Web.WebView2.Core.CoreWebView2.Reload",
            "Microsoft.Web.WebView2.Core.CoreWebView2.AddHostObjectHelper",
        };

        /// <inheritdoc/>
        public IEnumerable<string> ExcludedInvalidOperationExceptionSignaturesOnWin7 { get; protected set; } = Enumerable.Empty<string>();

        /// <inheritdoc/>
        public IEnumerable<string> ExcludedWebExceptionSignatures { get; protected set; } = new[]
        {
            "System.Threading.Tasks.Task.ExecuteWithThreadLocal",
            "System.Configuration.ImplicitMachineConfigHost.OpenStreamForRead",
        };

        /// <inheritdoc/>
        public IEnumerable<string> ExcludedAccessViolationExceptionSignatures { get; protected set; } = new[] 
        {
            "MS.Win32.Penimc.UnsafeNativeMethods.GetPenEventMultiple",
            "System.Windows.Media.GlyphTypeface.GetGlyphMetricsAndIndicesOptimized",
            "System.Configuration.XmlUtil.Dispose",
            "NorveVia.UI.Core.Localization.Engine.LocalizationEngine.LoadImage",
            "Microsoft.Win32.NativeMethods.ShellExecuteEx",
            "Windows.UI.Notifications.ToastNotificationManager.CreateToastNotifier",
        };

        /// <inheritdoc/>
        public IEnumerable<string> ExcludedOutOfMemoryExceptionSignatures { get; protected set; } = new[] 
        {
            "System.Windows.Automation.Provider.AutomationInteropProvider.HostProviderFromHandle",
            "NorveVia.Kis.UI.ProgressTaskBar.ProgressBarWindow.InitializeTaskbarList",
            "System.Windows.Documents.TextEditorCopyPaste.Paste",
            "System.Windows.Media.Composition.DUCE.Channel.SyncFlush",
            "Grpc.Core.Internal.DefaultDeserializationContext.Reset",
        };

        /// <inheritdoc/>
        public IEnumerable<string> ExcludedNullReferenceExceptionSignatures { get; protected set; } = new[]
        {
            "System.Windows.Documents.TextStore.MS.Win32.UnsafeNativeMethods.ITfThreadFocusSink.OnSetThreadFocus",
            "System.Windows.SystemResources.InvalidateTabletDevices",
            "MS.Internal.Data.AccessorTable.CleanupOperation",
            "MS.Utility.FrugalStructList`1.get_Count()",
            "System.Windows.Dependent.IsValid",
            "System.Windows.StyleHelper.ProcessInstanceValuesHelper",
            "System.Windows.Automation.Peers.ItemAutomationPeer.GetNameCore",
            "System.Windows.Automation.Peers.ItemAutomationPeer.GetAutomationIdCore",
            "System.Windows.Automation.Peers.MenuItemAutomationPeer.GetPositionInSetCore",
            "System.Windows.Automation.Peers.MenuItemAutomationPeer.GetSizeOfSetCore",
            "MS.Internal.Automation.ElementProxy.GetPropertyValue",
            "Microsoft.Web.WebView2.Wpf.WebView2CompositionControl.WebView2CompositionControl_Loaded",
            "NorveVia.UI.Core.Browser.Win10.EdgeBrowserControl.UnsubscribeFromRenderCapabilityChanged",
            "NorveVia.UI.Core.Browser.Win10.EdgeBrowserControl.UnsubscribeFromShutdownFinished",
            "Microsoft.Web.WebView2.Wpf.GraphicsItemD3DImage.RequestRender",
        };

        /// <inheritdoc/>
        public IEnumerable<string> ExcludedNullReferenceExceptionSignaturesOnWin7 { get; protected set; } = new[]
        {
            "System.Windows.ResourceDictionary.GetKeyValue",
            "System.Windows.Data.BindingExpression.ConvertProposedValue",
        };

        /// <inheritdoc/>
        public IEnumerable<string> ExcludedHttpListenerExceptionSignatures { get; protected set; } = new[]
        {
            "NorveVia.Platform.BL.SingleSignOn.SingleSignOnSession`1..ctor",
            "NorveVia.Platform.BL.SingleSignOn.SingleSignOnSession`1.ListenerCallback",
        };

        /// <inheritdoc/>
        public IEnumerable<string> ExcludedIndexOutOfRangeExceptionSignatures { get; protected set; } = new[]
        {
            "System.Windows.Documents.MoveSizeWinEventHandler.RegisterTextStore",
            "System.Windows.Input.PenThreadWorker.ThreadProc",
            "NorveVia.UI.Core.Performance.PreloadedViewsPool",
            "NorveVia.Platform.BL.SingleSignOn.SingleSignOnSession`1.ListenerCallback",
            "System.Windows.Baml2006.WpfSharedBamlSchemaContext.GetKnownBamlType",
        };

        /// <inheritdoc/>
        public IEnumerable<string> ExcludedConfigurationErrorsExceptionSignatures { get; protected set; } = Enumerable.Empty<string>();

        /// <inheritdoc/>
        public IEnumerable<string> ExcludedIoExceptionSignatures { get; protected set; } = Enumerable.Empty<string>();

        /// <inheritdoc/>
        public IEnumerable<string> ExcludedComExceptionSignatures { get; protected set; } = new[]
        {
            "Microsoft.Web.WebView2.Wpf.Direct3DHelper.CreateD3D11Texture",
            "Microsoft.Web.WebView2.Core.CoreWebView2.AddHostObjectHelper",
        };

        /// <inheritdoc/>
        public IEnumerable<string> ExcludedIoExceptionSignaturesOnWin7 { get; protected set; } = Enumerable.Empty<string>();

        /// <inheritdoc/>
        public IEnumerable<string> ExcludedUnauthorizedAccessExceptionSignatures { get; protected set; } = new[]
        {
            "System.Windows.Forms.CommonDialog",
        };

        /// <inheritdoc/>
        public IEnumerable<string> IncludedXmlExceptionSignatures { get; protected set; } = new[]
        {
            "Autotest.Utilities.Remoting.RemotingConfiguration.GetProductName",
        };

        /// <inheritdoc/>
        public IEnumerable<string> ExcludedStartupTerminationExceptionSignatures { get; protected set; } = Enumerable.Empty<string>();

        /// <inheritdoc/>
        public IEnumerable<string> ExcludedStartupTerminationExceptionSignaturesOnWin7 { get; protected set; } = Enumerable.Empty<string>();

        /// <inheritdoc/>
        public IEnumerable<string> ExcludedNotImplementedExceptionSignaturesDebugMode { get; protected set; } = Enumerable.Empty<string>();

        /// <inheritdoc/>
        public IEnumerable<string> ExcludedIndexOutOfRangeExceptionSignaturesOnWin7 { get; protected set; } = Enumerable.Empty<string>();

        /// <inheritdoc/>
        public IEnumerable<string> ExcludedExceptionSignaturesOnWin7 { get; protected set; } = Enumerable.Empty<string>();

        /// <inheritdoc/>
        public IEnumerable<Type> ExceptionTypesNotIgnoredOnFirstChanceExceptionHandling { get; protected set; } = new[]
        {
            typeof(IndexOutOfRangeException),
            typeof(System.Net.HttpListenerException),
            typeof(NullReferenceException),
            typeof(AccessViolationException),
            typeof(InvalidOperationException),
            typeof(OutOfMemoryException),
            typeof(ArgumentException),
            typeof(System.Xml.XmlException),
        };
        #endregion

        #region .ctor
        /// <summary>
        /// Constructor accepting default parameters.
        /// </summary>
        /// <param name="supportRollbackAfterFailedCustomSkin">Value indicating whether customization skins rollback is needed.</param>
        /// <param name="generateBsodEventIfRequired">Value indicating whether bsod event generation is needed.</param>
        public ExceptionSignaturesConfigBase(bool supportRollbackAfterFailedCustomSkin = false, bool generateBsodEventIfRequired = false)
        {
            // Both flags are read-only once constructed, so a derived config sets them through
            // this constructor. The signature lists keep their defaults until a derived
            // constructor assigns new ones through the protected setters.
            IsCustomSkinRollbackOnFailSupported = supportRollbackAfterFailedCustomSkin;
            IsGeneratingBsodEventRequired = generateBsodEventIfRequired;
        }
        #endregion

        #region Public methods
        /// <inheritdoc/>
        public bool IsExceptionScopeExcludedFromDumps(ExceptionConfigScope scope, string stackTrace)
        {
            // Only the trace is guarded here; the scope flags are not validated. A scope with none
            // of the tested flags set just leaves the gathered list empty.
            Guard.ArgumentIsNotNull(stackTrace);

            // Starts empty and grows by one merge for each flag found in scope. A combined scope,
            // such as Argument together with NullReference, therefore tests both lists in one call
            // to the matcher.
            IEnumerable<string> signatures = Enumerable.Empty<string>();

            // Each flag is tested as (scope & flag) == flag, so the flags are independent and any
            // number of them can contribute. The order of these blocks does not change the result,
            // because the matcher only reports whether any signature matches.
            if ((scope & ExceptionConfigScope.Argument) == ExceptionConfigScope.Argument)
            {
                signatures = signatures.CombineStringsDistinct(ExcludedArgumentExceptionSignatures);
                // Only the Argument and StartupTermination scopes add a Win7 list here. The other
                // Win7 lists are read in this class only by IsExceptionWin7Specific.
                if (OperatingSystemInfo.IsWin7)
                {
                    // The default Win7 list is empty, so this merge adds nothing unless a derived
                    // config assigns ExcludedArgumentExceptionSignaturesOnWin7.
                    signatures = signatures.CombineStringsDistinct(ExcludedArgumentExceptionSignaturesOnWin7);
                }
            }

            if ((scope & ExceptionConfigScope.InvalidOperation) == ExceptionConfigScope.InvalidOperation)
            {
                signatures = signatures.CombineStringsDistinct(ExcludedInvalidOperationExceptionSignatures);
            }

            // Access-violation signatures apply here without any OS check, the same as in the
            // type-based path.
            if ((scope & ExceptionConfigScope.AccessViolation) == ExceptionConfigScope.AccessViolation)
            {
                signatures = signatures.CombineStringsDistinct(ExcludedAccessViolationExceptionSignatures);
            }

            if ((scope & ExceptionConfigScope.OutOfMemory) == ExceptionConfigScope.OutOfMemory)
            {
                signatures = signatures.CombineStringsDistinct(ExcludedOutOfMemoryExceptionSignatures);
            }

            // The NullReference scope merges only the general list; the Win7 null-reference list
            // is not added here even when OperatingSystemInfo.IsWin7 is true.
            if ((scope & ExceptionConfigScope.NullReference) == ExceptionConfigScope.NullReference)
            {
                signatures = signatures.CombineStringsDistinct(ExcludedNullReferenceExceptionSignatures);
            }

            if ((scope & ExceptionConfigScope.HttpListener) == ExceptionConfigScope.HttpListener)
            {
                signatures = signatures.CombineStringsDistinct(ExcludedHttpListenerExceptionSignatures);
            }

            if ((scope & ExceptionConfigScope.IndexOutOfRange) == ExceptionConfigScope.IndexOutOfRange)
            {
                signatures = signatures.CombineStringsDistinct(ExcludedIndexOutOfRangeExceptionSignatures);
            }

            // The ConfigurationsError, Io, NotImplementedDebug and StartupTermination lists are
            // empty by default. Their flags contribute nothing unless a derived config fills those
            // lists.
            if ((scope & ExceptionConfigScope.ConfigurationsError) == ExceptionConfigScope.ConfigurationsError)
            {
                signatures = signatures.CombineStringsDistinct(ExcludedConfigurationErrorsExceptionSignatures);
            }

            if ((scope & ExceptionConfigScope.Io) == ExceptionConfigScope.Io)
            {
                signatures = signatures.CombineStringsDistinct(ExcludedIoExceptionSignatures);
            }

            // This flag reads the debug-mode list, but nothing here checks whether the process
            // actually runs in a debug build.
            if ((scope & ExceptionConfigScope.NotImplementedDebug) == ExceptionConfigScope.NotImplementedDebug)
            {
                signatures = signatures.CombineStringsDistinct(ExcludedNotImplementedExceptionSignaturesDebugMode);
            }

            if ((scope & ExceptionConfigScope.UnauthorizedAccess) == ExceptionConfigScope.UnauthorizedAccess)
            {
                signatures = signatures.CombineStringsDistinct(ExcludedUnauthorizedAccessExceptionSignatures);
            }

            if ((scope & ExceptionConfigScope.StartupTermination) == ExceptionConfigScope.StartupTermination)
            {
                // Startup termination is the only scope besides Argument that also merges a Win7
                // list when OperatingSystemInfo.IsWin7 is true.
                signatures = signatures.CombineStringsDistinct(ExcludedStartupTerminationExceptionSignatures);

                if (OperatingSystemInfo.IsWin7)
                {
                    signatures = signatures.CombineStringsDistinct(ExcludedStartupTerminationExceptionSignaturesOnWin7);
                }
            }

            // An empty gathered list gives false here, meaning not excluded, because the matcher
            // finds no match in an empty list. IsExceptionExcludedFromDumps treats empty lists the
            // opposite way. For example, a scope of only Io with the default empty Io list is not
            // excluded.
            return IsExceptionSignatureContainedInCallStack(signatures, stackTrace);
        }

        /// <inheritdoc/>
        public bool IsExceptionWin7Specific(Exception exception, string stackTrace)
        {
            // A null exception takes the case null branch and keeps this empty list, so the result
            // is false.
            IEnumerable<string> signatures = Enumerable.Empty<string>();

            // WIN7 Specific
            switch (exception)
            {
                // Case order matters because type patterns also match subclasses. Since
                // ArgumentException is tested first, ArgumentNullException and
                // ArgumentOutOfRangeException also read the Argument Win7 list.
                case ArgumentException ae:
                    signatures = ExcludedArgumentExceptionSignaturesOnWin7;
                    break;

                case IndexOutOfRangeException ie:
                    signatures = ExcludedIndexOutOfRangeExceptionSignaturesOnWin7;
                    break;

                // Subclasses of InvalidOperationException, such as ObjectDisposedException and
                // WebException, land here because no earlier case takes them.
                case InvalidOperationException ie:
                    signatures = ExcludedInvalidOperationExceptionSignaturesOnWin7;
                    break;

                // FileNotFoundException and other IOException subclasses also use the IO Win7
                // list.
                case System.IO.IOException ioe:
                    signatures = ExcludedIoExceptionSignaturesOnWin7;
                    break;

                case NullReferenceException nre:
                    signatures = ExcludedNullReferenceExceptionSignaturesOnWin7;
                    break;

                case null:
                    break;

                // Any other non-null type, such as AccessViolationException or
                // OutOfMemoryException, is checked against the shared
                // ExcludedExceptionSignaturesOnWin7 list, which is empty by default.
                default:
                    signatures = ExcludedExceptionSignaturesOnWin7;
                    break;
            }

            // This method does not test OperatingSystemInfo.IsWin7 itself, so the caller decides
            // when it applies. With the defaults, only NullReferenceException has a non-empty Win7
            // list, so every other type returns false. A null or blank stackTrace also gives
            // false.
            return IsExceptionSignatureContainedInCallStack(signatures, stackTrace);
        }

        /// <summary>
        /// Determines whether the exception cannot be ignored on first chance handling 
        /// due to excluded by type IArgumentExceptionSignaturesConfig.ExceptionTypesNotIgnoredOnFirstChanceExceptionHandling property. 
        /// </summary>
        /// <param name="exception">Exception.</param>
        /// <returns>True if the exception type is not among the types which are not ignored on first chance handling.</returns>
        public bool IsFirstChanceExceptionExcludedFromDumpsByType(Exception exception)
        {
            // First chance exception should be ignored
            // if it's not of the types defined as not ignored
            return !ExceptionTypesNotIgnoredOnFirstChanceExceptionHandling.Any(t => t.IsAssignableFrom(exception.GetType()));
        }

        /// <inheritdoc/>
        public bool IsExceptionExcludedFromDumps(Exception exception, string stackTrace = null)
        {
            // The exception is guarded, but stackTrace is optional. The exception's own StackTrace
            // is used when stackTrace is null or blank.
            Guard.ArgumentIsNotNull(exception);

            // At most one of these two lists is filled for a given exception. The signatures list
            // marks traces to exclude, while forceSignatures, filled only for XmlException, marks
            // traces to keep.
            IEnumerable<string> signatures = Enumerable.Empty<string>();
            IEnumerable<string> forceSignatures = Enumerable.Empty<string>();

            // Win8-10 Specific
            switch (exception)
            {
                // ArgumentException is matched first, so subclasses such as ArgumentNullException
                // use the Argument list.
                case ArgumentException ae:
                    signatures = ExcludedArgumentExceptionSignatures;
                    break;

                // WebException derives from InvalidOperationException. This case has to stay above
                // the InvalidOperationException case, or web exceptions would be matched against
                // the InvalidOperation list.
                case System.Net.WebException we:
                    signatures = ExcludedWebExceptionSignatures;
                    break;

                // The remaining InvalidOperationException subclasses, such as
                // ObjectDisposedException, are matched against this list.
                case InvalidOperationException ie:
                    signatures = ExcludedInvalidOperationExceptionSignatures;
                    break;

                case AccessViolationException ave:
                    signatures = ExcludedAccessViolationExceptionSignatures;
                    break;

                case OutOfMemoryException oom:
                    signatures = ExcludedOutOfMemoryExceptionSignatures;
                    break;

                case NullReferenceException nre:
                    signatures = ExcludedNullReferenceExceptionSignatures;
                    break;

                case System.Net.HttpListenerException hle:
                    signatures = ExcludedHttpListenerExceptionSignatures;
                    break;

                case IndexOutOfRangeException ie:
                    signatures = ExcludedIndexOutOfRangeExceptionSignatures;
                    break;

                // IOException subclasses land here. The default IO list is empty, so with defaults
                // every IOException is reported as excluded by the empty-list rule below.
                case System.IO.IOException ioe:
                    signatures = ExcludedIoExceptionSignatures;
                    break;

                // NotImplementedException always reads the debug-mode list; the build
                // configuration is not checked here.
                case NotImplementedException nie:
                    signatures = ExcludedNotImplementedExceptionSignaturesDebugMode;
                    break;

                case UnauthorizedAccessException uae:
                    signatures = ExcludedUnauthorizedAccessExceptionSignatures;
                    break;

                // COMException signatures are read only by this type-based check, not by the
                // scope-based one.
                case System.Runtime.InteropServices.COMException comException:
                    signatures = ExcludedComExceptionSignatures;
                    break;

                // XmlException reverses the logic by filling forceSignatures instead. An XML
                // exception is excluded unless its trace contains one of the included signatures.
                case System.Xml.XmlException xmle:
                    forceSignatures = IncludedXmlExceptionSignatures;
                    break;

                // Types with no case, such as a plain Exception or FormatException, leave both
                // lists empty and are therefore reported as excluded.
                default:
                    break;
            }

            // An explicit trace takes priority. The fallback can still be null for an exception
            // that was never thrown, and then the matcher finds nothing.
            var exceptionStackTrace = string.IsNullOrWhiteSpace(stackTrace) ? exception.StackTrace : stackTrace;

            // excluded if both signatures are empty
            if (!signatures.Any() && !forceSignatures.Any())
            {
                // Empty lists mean this type has no rule, and such exceptions are treated as
                // excluded. This also covers known types whose list is empty, such as the default
                // IO list.
                return true;
            }

            // Worked cases: an ArgumentException whose trace contains System.Uri.InitializeUri
            // returns true, and the same exception with an unrelated trace returns false. An
            // XmlException whose trace contains
            // Autotest.Utilities.Remoting.RemotingConfiguration.GetProductName returns false, and
            // any other XmlException trace returns true. With a null trace the first term is false
            // and the second is true only for XmlException.
            return (signatures.Any() && IsExceptionSignatureContainedInCallStack(signatures, exceptionStackTrace))
                || (forceSignatures.Any() && !IsExceptionSignatureContainedInCallStack(forceSignatures, exceptionStackTrace));
        }

        /// <inheritdoc/>
        public virtual bool IsServiceUsingLatestBinaries() => true;
        #endregion

        #region Private methods
        /// <summary>
        /// Returns true as soon as one signature matches. A signature is a '+'-separated chain of
        /// fragments, and every fragment must appear in the trace in the reverse of its written
        /// order.
        /// </summary>
        private static bool IsExceptionSignatureContainedInCallStack(IEnumerable<string> signatures, string stackTrace)
        {
            // An empty list or a blank trace means no match. Callers therefore get false without
            // any signature being examined.
            if (!signatures.Any() || string.IsNullOrWhiteSpace(stackTrace))
            {
                return false;
            }

            foreach (string signature in signatures)
            {
                // Splitting
                // "DefaultInterpolatedStringHandler.AppendFormatted+Calendar.CheckTicksRange"
                // gives two fragments. Reversing them puts Calendar.CheckTicksRange first, which
                // fits because a trace lists the innermost frame first. A signature without '+'
                // yields one fragment and becomes a plain substring test.
                var sigChanges = signature.Split(new[] { '+' }).Where(sg => !string.IsNullOrWhiteSpace(sg)).Reverse();
                // A signature made only of '+' signs or whitespace yields no fragments and is
                // skipped rather than counted as a match.
                if (!sigChanges.Any())
                {
                    continue;
                }

                // Stays true only if every fragment is found; it is reset for each signature, so
                // one signature's failure does not affect the next.
                var allSigChangesAreInclude = true;
                // The search starts at the beginning of the trace for each signature and moves
                // forward after each fragment is found.
                int signatureIndex = 0;
                foreach (string change in sigChanges)
                {
                    if (string.IsNullOrWhiteSpace(change))
                    {
                        continue;
                    }

                    // Each fragment is searched from where the previous one ended, so fragments
                    // found out of order do not count.
                    int index = stackTrace.IndexOf(change, signatureIndex);
                    // One missing fragment fails the whole signature, and the outer loop moves on
                    // to the next signature.
                    if (index < 0)
                    {
                        allSigChangesAreInclude = false;
                        break;
                    }

                    // The next search begins at the last character of this match, not one past it,
                    // so consecutive fragments may share one character. For example, a
                    // 24-character fragment found at index 5 sets the next start to 28, its own
                    // final character.
                    signatureIndex = index + change.Length - 1;
                }

                if (allSigChangesAreInclude)
                {
                    // The first signature with all of its fragments present in order decides the
                    // result; the remaining signatures are not checked.
                    return true;
                }
            }

            // Reached when no signature had all of its fragments present in order.
            return false;
        }
        #endregion
    }
}
