/*
 * Builds a settings change that rewrites an AVZ task's TaskSettings, either for one inline script
 * or for a list of script IDs taken from a script base. Apply changes the settings object it is
 * given and returns that same object.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.ChangeRequest;
using NorveVia.Platform.NativeInterop.Eka.AvzFacade;
using NorveVia.UI.Framework.Extensions.Enumerables;

namespace NorveVia.UI.Platform.Services.Tasks.Avz;

public sealed class AvzScanSettingsChangeRequest:IConfigurationChangeRequest<TaskSettings>
{
	private static readonly ComponentTracer Tracer = ComponentTracer.Get("Avz");
	private readonly string _script;
	private readonly string _scriptBase;
	private readonly ScriptExecutionMode _scriptMode;
	private readonly List<uint> _scriptIds;

	/// <summary>
	/// Inline form: _scriptBase and _scriptIds stay null, so Apply leaves CustomScripts empty.
	/// </summary>
	public AvzScanSettingsChangeRequest(string script, ScriptExecutionMode scriptMode)
	{
		_script = script;
		_scriptMode = scriptMode;
	}

	/// <summary>
	/// ID form: _script stays null, so Apply sets Script to null. The IDs are copied into a list,
	/// so later changes to the caller's sequence have no effect.
	/// </summary>
	public AvzScanSettingsChangeRequest(string scriptBase, ScriptExecutionMode scriptMode, IEnumerable<uint> scriptIds)
	{
		Guard.ArgumentIsNotNull(scriptIds);

		_scriptBase=scriptBase;
		_scriptMode=scriptMode;
		_scriptIds=scriptIds.ToList();
	}

	public TaskSettings Apply(TaskSettings scanSettings)
	{
		scanSettings.ScriptMode = _scriptMode;
		scanSettings.Script = _script;
		scanSettings.ScriptBaseFolder=@"%Bases%\";
		scanSettings.ScriptBackupBaseFolder=@"%AVZData%\";
		// Cleared first so custom scripts from earlier settings never survive. With IDs {3, 7} and
		// base B, the result is exactly two entries, each with ScriptBase B.
		scanSettings.CustomScripts.Clear();
		if (_scriptIds != null)
		{
			foreach (var source in _scriptIds)
			{
				scanSettings.CustomScripts.Add(new AvzCustomScript {ScriptId=source,ScriptBase=_scriptBase});
			}
		}
		Tracer.TraceInformation($"Set avz task settings Search {_scriptBase} issues {scanSettings.CustomScripts.Select(script => script.ScriptId).Dump()}");
		return scanSettings;
	}
}
