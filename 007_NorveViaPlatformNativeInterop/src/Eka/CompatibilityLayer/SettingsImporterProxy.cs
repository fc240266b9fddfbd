/*
 * Managed proxy that presents a native object as ISettingsImporter, with one explicit member for
 * each import kind: scan exclusions, trusted applications, trusted devices, AAC exclusions, and
 * file and registry monitor rules. Each member takes a file path and ref lists and is declared to
 * return a ResultCode. Every body throws the exception from NativeObjectCall.Absent(), so no list
 * is filled and no ResultCode is returned.
 */
#pragma warning disable 1591

using NativeLayouts;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer
{
    internal unsafe class SettingsImporterProxy
        : BaseProxy
        , ISettingsImporter
    {
        /// <summary>
        /// The native object and service locator pointers are only forwarded to BaseProxy.
        /// </summary>
        internal  SettingsImporterProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        { }
        /// <summary>
        /// The caller's scanExclusions and groups lists are passed by ref. Because the body throws
        /// before any assignment, both references stay as the caller set them.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.ISettingsImporter.ImportScanExclusions(string @filePath, ref global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ScanExclusionSettings> @scanExclusions, ref global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ExclusionGroup> @groups) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.ISettingsImporter.ImportTrustedApplications(string @filePath, ref global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.TrustedApplicationSettings> @trustedApps, ref global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ExclusionGroup> @groups) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// This is an explicit implementation, so it can be called only through an
        /// ISettingsImporter reference, not on a SettingsImporterProxy variable.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.ISettingsImporter.ImportTrustedDevices(string @filePath, ref global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.TrustedDevice> @trustedDevices) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.ISettingsImporter.ImportAACExclusions(string @filePath, ref global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl.HeuristicGroup> @heuristics) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Like the other import members, this one throws before it reads filePath or assigns
        /// monitorRules.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.ISettingsImporter.ImportFileAndRegistryMonitorRules(string @filePath, ref global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.FileAndRegistryMonitorRule> @monitorRules) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
