/*
 * Gives the KES UI its own set of module file names by overriding CustomPrefetchModules of
 * BasePreloadedModulesProvider.
 */
using NorveVia.Platform.UI.Shell.Performance;

namespace NorveVia.Kes.UI.Services.PreloadedModulesProvider;

/// <summary>
/// Preloaded modules provider for KES.
/// </summary>
public class KesPreloadedModulesProvider : BasePreloadedModulesProvider
{
    /// <summary>
    /// The auto-property initializer builds this array once per instance, and the getter returns
    /// that same array on every read. Entries are bare file names with no paths. They mix Windows
    /// system libraries, .NET runtime and WPF assemblies, and the product's own UI and interop
    /// assemblies. Changing which modules KES names here means editing this list.
    /// </summary>
    protected override string[] CustomPrefetchModules { get;} =
        [
            "icu.dll",
            "coreclr.dll",
            "Microsoft.DiaSymReader.Native.x86.dll",
            "windows.storage.dll",
            "iertutil.dll",
            "propsys.dll",
            "shell32.dll",
            "msvcp110_win.dll",
            "MrmCoreR.dll",
            "twinapi.appcore.dll",
            "thumbcache.dll",
            "policymanager.dll",
            "DirectWriteForwarder.dll",
            "System.Private.Uri.dll",
            "System.IO.FileSystem.DriveInfo.dll",
            "System.IO.Packaging.dll",
            "System.ComponentModel.TypeConverter.dll",
            "System.Collections.Specialized.dll",
            "System.IO.FileSystem.dll",
            "System.ObjectModel.dll",
            "System.Private.Xml.dll",
            "System.ComponentModel.Primitives.dll",
            "System.Collections.NonGeneric.dll",
            "PresentationFramework-SystemCore.dll",
            "System.Reflection.Metadata.dll",
            "System.Collections.Immutable.dll",
            "System.Collections.Concurrent.dll",
            "System.Linq.Expressions.dll",
            "PresentationFramework.Aero2.dll",
            "System.Threading.dll",
            "System.Net.Primitives.dll",
            "UIAutomationTypes.dll",
            "evvivo.kes.ui.dll",
            "evvivo.kes.ui.visuals.dll",
            "evvivo.platform.ui.shell.dll",
            "evvivo.platform.ui.shell.netlegacy.dll",
            "evvivo.ui.common.dll",
            "evvivo.ui.common.netlegacy.dll",
            "am_meta.dll",
            "ac_meta.dll",
            "DWrite.dll",
            "UIAutomationCore.dll",
            "PresentationFramework.dll",
            "PresentationCore.dll",
            "System.Xaml.dll",
            "System.Private.CoreLib.dll",
            "WindowsBase.dll",
            "PresentationFramework-SystemXmlLinq.dll",
            "System.Linq.dll",
            "System.Collections.dll",
            "System.Runtime.dll",
            "evvivo.kis.ui.loader.dll",
            "evvivo.platform.nativeinterop.dll",
            "evvivo.platform.ui.dll",
            "evvivo.platform.ui.netlegacy.dll",
            "evvivo.ui.core.dll",
            "evvivo.ui.core.netlegacy.dll",
            "evvivo.ui.platform.services.dll",
            "evvivo.ui.platform.services.netlegacy.dll",
            "evvivo.ui.core.visuals.dll",
            "evvivo.ui.framework.dll",
            "evvivo.ui.framework.eka.dll",
            "evvivo.ui.framework.uikit.dll",
            "evvivo.ui.framework.uikit.b2b.dll",
            "prism.dll"
        ];
}
