/*
 * Runs the AVZ scripts named by the members of enum T against the script base given by T's
 * ScriptBaseAttribute, and keeps the issues they report as a selectable list. The constructor
 * subscribes to statistic changes and reads the stored results. SearchIssues runs every script in
 * Check or CheckUndo mode, and ResolveIssues runs only the selected ones in Fix or Undo mode.
 * RunScan attaches to the task's state changes for one run. OnScanFinished then detaches, rebuilds
 * or clears the list, marks completion, calls OnScanCompleted and raises Completed. _scriptMode is
 * set before each run and read when its results come back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.AvzFacade;
using NorveVia.Platform.NativeInterop.Enums.Wizards.Avz;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Tasks.Avz;
using NorveVia.UI.Platform.Services.Tasks.Common;
using NorveVia.UI.Platform.Services.Tasks.Statistics;

namespace NorveVia.Kis.UI.Wizards.AvzScriptBased.Common.Service
{
    /// <summary>
    /// Класс для устранения проблем с безопасностью на базе Avz.
    /// </summary>
    public abstract class AvzSecurityTweaker<T> : IAvzSecurityTweaker where T : struct, Enum, IConvertible
    {
        private static readonly ComponentTracer _tracer = ComponentTracer.Get("Avz");

        private readonly AvzScanTask _avzScanTask;
        private readonly IAvzScanStatisticsWrapper _avzScanStatisticsWrapper;
        private readonly string _scriptBase;
        /// <summary>
        /// GetIssues pairs the i-th scan result with the i-th entry here, so this order has to
        /// match the order of records in the AVZ report.
        /// </summary>
        private readonly IList<T> _scripts = EnumOperations.GetMembers<T>().ToList();

        private bool _isCompleted;
        /// <summary>
        /// Starts in Check, so AreIssuesResolved stays false until ResolveIssues switches to Fix or
        /// Undo.
        /// </summary>
        private ScriptExecutionMode _scriptMode = ScriptExecutionMode.Check;
        private IList<SecurityIssue> _issues = new List<SecurityIssue>();

        protected AvzSecurityTweaker(AvzScanTask avzScanTask)
        {
            Guard.ArgumentIsNotNull(avzScanTask);

            // The script base is resolved first because GetIssues, reached at the end of the
            // constructor, filters stored threats by it.
            _scriptBase = GetScriptBase();
            _avzScanTask = avzScanTask;
            _avzScanStatisticsWrapper = avzScanTask.GetAvzScanStatisticsWrapper();
            _avzScanStatisticsWrapper.StatisticChanged += OnStatisticChanged;

            // Loads the last stored results so Issues is filled before any scan. The mode is still
            // Check, so severities come straight from the results.
            GetScanResult();
        }

        /// <inheritdoc />
        public event DataEventHandler<int> ProgessChanged;

        /// <inheritdoc />
        public event Action Completed;

        /// <inheritdoc />
        public bool IsRollbackPossible { get { return _avzScanStatisticsWrapper.CurrentValue.PersistentData.IsRollbackPossible; } }

        /// <inheritdoc />
        public bool IsRebootNeeded { get { return _avzScanStatisticsWrapper.CurrentValue.NeedReboot; } }

        /// <inheritdoc />
        public IEnumerable<SecurityIssue> Issues { get { return _issues; } }

        /// <inheritdoc />
        public bool AreIssuesResolved { get { return _scriptMode == ScriptExecutionMode.Undo || _scriptMode == ScriptExecutionMode.Fix; } }

        /// <inheritdoc />
        public bool IsRollback { get; set; }

        public  bool IsCompleted { get { return _isCompleted; } }

        /// <inheritdoc />
        public IEnumerable<uint> IssuesToFix { get { return GetScriptsForFix(); } }

        /// <inheritdoc />
        public string ScriptBasePrague { get { return _scriptBase; } }

        /// <inheritdoc />
        public void SearchIssues()
        {
            // GetScriptsForSearch sets _scriptMode while the argument is evaluated, so the mode is
            // in place before RunScan starts the task.
            RunScan(GetScriptsForSearch());
        }

        /// <inheritdoc />
        public void ResetIssues()
        {
            Issues.ForEach(issue => issue.IsSelected = false);
        }

        /// <inheritdoc />
        public void MergeIssues(List<AVZCustomScript> activeScripts)
        {
            // An empty list leaves current selections untouched. Otherwise every issue is
            // deselected, issues named by an active script are reselected, and unknown names are
            // appended as preselected issues. A null list throws from Any.
            if (activeScripts.Any())
            {
                ResetIssues();

                var activeIssues = activeScripts.Select(script => GetNativeScriptName(script.dwScriptID));
                var mergedIssues = _issues.ToDictionary(script => script.Script);
                activeIssues.ForEach(issue =>
                {
                    if (mergedIssues.ContainsKey(issue))
                    {
                        mergedIssues[issue].IsSelected = true;
                    }
                    else
                    {
                        _issues.Add(CreateActiveIssue(issue));
                    }
                });
            }
        }

        /// <inheritdoc />
        public void ResolveIssues()
        {
            // Undo is chosen when IsRollback is set. The mode is stored before the run, so
            // OnScanFinished later sees Fix or Undo and empties the list.
            _scriptMode = IsRollback ? ScriptExecutionMode.Undo : ScriptExecutionMode.Fix;
            RunScan(GetScriptsForFix());
        }

        /// <inheritdoc />
        public void StopOperationInProgress()
        {
            _isCompleted = false;
            // Only clears the completion flag and asks the task to stop; the StateChanged handler
            // stays attached, so OnScanFinished still runs if the task reports a finished state.
            _avzScanTask.StopAsync();
        }

        /// <inheritdoc />
        public void RefreshStatistic()
        {
            _avzScanStatisticsWrapper.RefreshStatistic();
        }

        protected virtual void OnScanCompleted()
        {
        }

        private void RunScan(IEnumerable<uint> scriptIds)
        {
            // The handler is attached before StartAsync so that a finished state raised early is
            // not missed; OnStateChanged removes it after one finished run.
            _isCompleted = false;
            _avzScanTask.StateChanged += OnStateChanged;
            _avzScanTask.StartAsync(_scriptBase, _scriptMode, scriptIds);
        }

        private void OnStatisticChanged(AvzScanStatistics statistics)
        {
            // Progress is read from the wrapper rather than from the statistics argument.
            ProgessChanged?.Invoke(this, new DataEventArgs<int>(_avzScanStatisticsWrapper.Progress));
        }

        private void OnStateChanged(object sender, TaskStateChangedEventArgs e)
        {
            if (e.State.IsFinished())
            {
                // Detaching first keeps this run from being handled again when the task changes
                // state during a later run.
                _avzScanTask.StateChanged -= OnStateChanged;
                OnScanFinished();
            }
        }

        private void GetScanResult()
        {
            _avzScanStatisticsWrapper.RefreshStatistic();
            GetIssues(_avzScanStatisticsWrapper.CurrentValue);
        }

        private void OnScanFinished()
        {
            // Check and CheckUndo report issues, so results are read again. After Fix or Undo the
            // issues count as handled and the list is emptied.
            var modes = new[] { ScriptExecutionMode.Check, ScriptExecutionMode.CheckUndo };
            if (modes.Contains(_scriptMode))
            {
                GetScanResult();
            }
            else
            {
                _issues.Clear();
            }

            // The issues are updated and the flag is set before the hook and Completed run, so
            // listeners already see the final list and IsCompleted as true.
            _isCompleted = true;
            OnScanCompleted();
            Completed?.Invoke();
        }

        private void GetIssues(AvzScanStatistics statistics)
        {
            // Fewer results than scripts are only logged, e.g. 8 results against 10 scripts fill
            // issues from the first 8 scripts. More results throw, since _scripts[i] would run
            // past its end.
            if (statistics.ScanResults.Count != _scripts.Count)
            {
                var message = $"Number of records in Avz report is not equal to Avz scripts count ({statistics.ScanResults.Count} != {_scripts.Count}). Task state {_avzScanTask.TaskState}.";
                _tracer.TraceWarning(message);

                if (statistics.ScanResults.Count > _scripts.Count)
                {
                    throw new InvalidDataException(message);
                }
            }

            // Stored threats of this script base that are not active. They are consulted for
            // severity only in CheckUndo mode.
            var actScripts = statistics.PersistentData.CustomScriptThreats.Where(t => !t.IsActive && t.ScriptBase == _scriptBase).ToList();
            // The list is rebuilt, so selections made on the previous Issues are discarded.
            _issues = new List<SecurityIssue>(statistics.ScanResults.Count);
            for (var i = 0; i < statistics.ScanResults.Count; i++)
            {
                var scanRecord = statistics.ScanResults[i];
                // Result 0 means no issue. Outside CheckUndo any other value becomes the severity, and
                // values above 1 are preselected.
                if (scanRecord.Result != 0)
                {
                    _issues.Add(CreateIssue(_scripts[i], scanRecord, actScripts));
                }
            }

            _tracer.TraceInformation($"Found {_scriptBase} issues {_issues.Select(issue => issue.Script).Dump()}");
        }

        /// <summary>
        /// The severity comes from the stored threat whose id maps to the same member name; when
        /// none matches, a fallback threat with severity 1 supplies it.
        /// </summary>
        private SecurityIssue CreateActiveIssue(string scriptId) =>
            new SecurityIssue()
            {
                IsSelected = true,
                Severity = (SecurityIssueSeverity)_avzScanStatisticsWrapper.CurrentValue.PersistentData.CustomScriptThreats
                    .FirstOrDefault(item => GetNativeScriptName(item.ScriptId) == scriptId, new AvzCustomScriptThreat() { Severity = 1 })
                    .Severity,
                Script = scriptId,
            };

        /// <summary>
        /// Script holds the member name of T, the same form that GetNativeScriptName returns, so
        /// MergeIssues and GetScriptsForFix can map it back to the enum.
        /// </summary>
        private SecurityIssue CreateIssue(T script, AvzScanResult scanRecord, IEnumerable<AvzCustomScriptThreat> customScriptThreats) =>
            new SecurityIssue()
            {
                Script = script.ToString(CultureInfo.InvariantCulture),
                Severity = GetSecurityIssueSeverity(script, scanRecord, customScriptThreats),
                IsSelected = scanRecord.Result > 1
            };

        /// <summary>
        /// The stored threat is matched by the numeric value of the script through GetId, and the
        /// scan result is used when no threat matches.
        /// </summary>
        private SecurityIssueSeverity GetSecurityIssueSeverity(T script, AvzScanResult scanRecord, IEnumerable<AvzCustomScriptThreat> customScriptThreats)
        {
            if (_scriptMode != ScriptExecutionMode.CheckUndo)
            {
                return (SecurityIssueSeverity)scanRecord.Result;
            }

            var actScr = customScriptThreats.FirstOrDefault(t => t.ScriptId == GetId(script));
            return actScr == null ? (SecurityIssueSeverity)scanRecord.Result : (SecurityIssueSeverity)actScr.Severity;
        }

        private IEnumerable<uint> GetScriptsForSearch()
        {
            _scriptMode = IsRollback ? ScriptExecutionMode.CheckUndo : ScriptExecutionMode.Check;
            // Every member of T is run. The cast to uint unboxes each value, so T's underlying
            // type must be uint or enumeration throws InvalidCastException; GetId relies on the
            // same rule.
            return Enum.GetValues(typeof(T)).Cast<uint>();
        }

        private IEnumerable<uint> GetScriptsForFix()
        {
            // The ids are computed only when enumerated.
            var issueIds = Issues
                .Where(issue => issue.IsSelected)
                .Select(issue => ((T)Enum.Parse(typeof(T), issue.Script)).ToUInt32(CultureInfo.InvariantCulture));
            // A rollback undoes in reverse order, e.g. selected ids 3, 5, 9 run as 9, 5, 3.
            return IsRollback ? issueIds.Reverse() : issueIds;
        }

        private string GetNativeScriptName(uint scriptId)
        {
            // Parses the decimal id back into T and returns its name, e.g. 7 gives the name of the
            // member whose value is 7.
            var script = (T)Enum.Parse(typeof(T), scriptId.ToString());
            return script.ToString();
        }

        private static uint GetId(T t) => (uint)(object)t;

        private static string GetScriptBase()
        {
            var type = typeof(T);
            // First throws when T has no ScriptBaseAttribute, so such a T fails at construction.
            var attribute = (ScriptBaseAttribute)type.GetCustomAttributes(typeof(ScriptBaseAttribute), false).First();
            return attribute.ScriptBase;
        }
    }
}
