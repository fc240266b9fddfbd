/*
 * Reads and extends object-scanner exclusion rules kept in platform settings. AddToExcludes turns
 * a ThreatExclusion into a native EnabledDetectItemT, maps its components to distinct native task
 * names, and sets trigger flags from the fields that are filled in. The rule is then appended to
 * the file rules of the current settings, and those settings are applied back. Change
 * notifications from the settings object are re-raised as SettingsChanged, with this controller as
 * sender. Static helpers normalize threat paths, map task IDs to components and format a rule for
 * tracing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorveVia.Kis.UI.Common.Properties;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.Platform.NativeInterop.Eka.Exclude;
using NorveVia.Platform.NativeInterop.Enums.Exclude;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services.Threats
{
    /// <summary>
    /// Exclusion settings controller
    /// <para>Used for getting/setting exclusion settings</para>
    /// </summary>
    public sealed partial class ThreatExclusionsController
    {
        #region Properties

        protected static readonly ComponentTracer Tracer = ComponentTracer.Get("Threats");

        private readonly NorveVia.Kis.UI.Services.Settings.ObjectScannerSettings _settingsController;

        #endregion

        #region Events

        /// <summary>
        /// Starts with an empty delegate, so raising the event needs no null check even with no
        /// subscribers.
        /// </summary>
        public event EventHandler SettingsChanged = delegate { };

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ThreatExclusionsController"/> class
        /// </summary>
        /// <param name="settingsManager"> Settings manager </param>
        public ThreatExclusionsController(IPlatformSettingsManager settingsManager)
        {
            Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));

            _settingsController = settingsManager.ObjectScannerSettings;
            // Every change reported by the settings object is forwarded with this controller as
            // sender and empty arguments.
            _settingsController.Changed += (o, e) => SettingsChanged(this, EventArgs.Empty);
        }

        #endregion

        #region Methods

        public ObjectScannerSettings GetSettings()
        {
            return _settingsController.GetSettings();
        }

        public void AddToExcludes(ThreatExclusion threatExclusion)
        {
            Guard.ArgumentIsNotNull(threatExclusion, nameof(threatExclusion));

            var exclusion = new EnabledDetectItemT
            {
                Description = threatExclusion.Description,
                Enabled = threatExclusion.IsEnabled,
                Object = new ObjectMaskT { Mask = threatExclusion.ObjectMask },
                VerdictMask = threatExclusion.VerdictMask,
                Triggers = 0
            };

            // Distinct keeps a task name shared by several selected components only once in
            // TaskList.
            var taskPerComponent = threatExclusion.Components
                .SelectMany(GetTasksNamesByComponent)
                .Distinct()
                .ToList();

            exclusion.TaskList.AddRange(taskPerComponent);

            // Triggers starts at 0, and each flag follows whether its criterion is present. Object
            // is set when the mask has non-whitespace text and Verdict when the verdict mask does.
            // For example, a mask with no verdict mask and no components sets only Object.
            exclusion.Triggers = exclusion.Triggers.UpdateFlag(Triggers.Object,
                exclusion.Object.Mask.IsNotNullOrWhiteSpace());
            exclusion.Triggers = exclusion.Triggers.UpdateFlag(Triggers.Verdict,
                exclusion.VerdictMask.IsNotNullOrWhiteSpace());
            // Task is set only when at least one task name came from the components.
            exclusion.Triggers = exclusion.Triggers.UpdateFlag(Triggers.Task, taskPerComponent.Count != 0);

            // Hands the finished native rule to the overload that stores it.
            AddToExcludes(exclusion);
        }

        public void AddToExcludes(EnabledDetectItemT threatExclusion)
        {
            Guard.ArgumentIsNotNull(threatExclusion, nameof(threatExclusion));

            // Starts from the current settings, so the new rule is appended to the existing rules
            // instead of replacing them.
            var settings = GetSettings();
            Tracer.TraceInformation(
                $"Save added exclusion in settings: {ExclusionToString(threatExclusion)}");
            settings.ExclusionSettings.FileRules.Add(threatExclusion);

            // Nothing is stored until Apply receives the modified settings.
            _settingsController.Apply(settings);
        }

        #endregion

        #region Static methods

        /// <summary>
        /// Null, empty or whitespace input is returned unchanged. Otherwise environment variables
        /// are expanded. If the result names an existing directory, a trailing separator is
        /// appended, so %WINDIR% expanding to C:\Windows becomes C:\Windows\ on Windows. Files and
        /// missing paths come back only expanded.
        /// </summary>
        public static string NormalizePathToThreat(string pathToThreat)
        {
            if (string.IsNullOrWhiteSpace(pathToThreat))
            {
                return pathToThreat;
            }

            var expandPathToThreat = pathToThreat.ExpandEnvironmentVariables();
            if (string.IsNullOrWhiteSpace(expandPathToThreat))
            {
                return expandPathToThreat;
            }

            // The separator is added only when missing, so a path already ending in one is not
            // doubled.
            if (LongPathDirectory.Exists(expandPathToThreat) && (expandPathToThreat.LastOrDefault() != Path.DirectorySeparatorChar))
            {
                expandPathToThreat += Path.DirectorySeparatorChar;
            }

            return expandPathToThreat;
        }

        /// <summary>
        /// Several tasks share one component: Firewall and AppControl, or Scan, Dloader and
        /// Trigger. Any task not listed maps to Undefined.
        /// </summary>
        public static ThreatExclusionComponent GetComponentByTaskId(PragueTaskId id)
        {
            return id switch
            {
                PragueTaskId.WebFilter => ThreatExclusionComponent.WebAntiVirus,
                PragueTaskId.Mail => ThreatExclusionComponent.MailAntiVirus,
                PragueTaskId.Firewall or PragueTaskId.AppControl => ThreatExclusionComponent.ApplicationControlAndFirewall,
                PragueTaskId.FileMonitor => ThreatExclusionComponent.FileAntiVirus,
                PragueTaskId.Amsi => ThreatExclusionComponent.Amsi,
                PragueTaskId.BehaviorDetection => ThreatExclusionComponent.BehaviourDetection,
                PragueTaskId.Scan or PragueTaskId.Dloader or PragueTaskId.Trigger => ThreatExclusionComponent.Scan,
                _ => ThreatExclusionComponent.Undefined
            };
        }

        /// <summary>
        /// Converts each task of the component to its native name, the form stored in an
        /// exclusion's TaskList.
        /// </summary>
        public static string[] GetTasksNamesByComponent(ThreatExclusionComponent component)
        {
            return GetTasksByComponent(component).Select(PragueTaskIdConverter.GetTaskNativeName).ToArray();
        }

        public static string ExclusionToString(EnabledDetectItemT exclusion)
        {
            // A null rule gives an empty string. A missing mask, verdict mask or task list prints
            // as empty, and Triggers is cast through int to the Triggers enum for formatting.
            return exclusion is null
                ? string.Empty
                : string.Format("Object = {0}, Verdict = {1}, Enabled = {2}, Tasks = [ {3} ], Description = {4}, Triggers = {5}",
                    exclusion.Object?.Mask ?? string.Empty,
                    exclusion.VerdictMask ?? string.Empty,
                    exclusion.Enabled,
                    exclusion.TaskList != null ? string.Join(", ", exclusion.TaskList) : string.Empty,
                    exclusion.Description,
                    ExclusionTriggersToString((Triggers)(int)exclusion.Triggers));
        }

        #endregion
    }
}
