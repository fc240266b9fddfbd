/*
 * Base for collectors that gather diagnostic details and record their own failures as accumulated
 * text.
 */
using System;
using System.Collections.Generic;

namespace NorveVia.UI.Core.Exceptions.Diagnostics;

public abstract class DiagnosticsCollector
{
	private readonly IList<Exception> _getInfoExceptions = new List<Exception>();
	private          string           _getInfoError = string.Empty;

	protected abstract void CollectInternal();

	/// <summary>
	/// Per-thread set of collector types currently inside Collect. It is created lazily because a
	/// thread-static field initializer runs on only one thread.
	/// </summary>
	[ThreadStatic]
	private static HashSet<Type> _runningCollectors;

	public void Collect()
	{
		if (_runningCollectors == null)
		{
			_runningCollectors = new HashSet<Type>();
		}

		var collectorType = GetType();
		if (_runningCollectors.Contains(collectorType))
		{
			TraceError("Collector with the same type is already running");
			return;
		}

		_runningCollectors.Add(collectorType);
		
		try
		{
			CollectInternal();
		}
		finally
		{
			// Removing the type in finally keeps a throwing CollectInternal from making later
			// Collect calls for that type on this thread be refused.
			_runningCollectors.Remove(collectorType);
		}
	}

	public override string ToString() => "\nError Info: " + _getInfoError;

	protected void TraceError(Exception exception, string description)
	{
		_getInfoExceptions.Add(exception);
		TraceError("{0}: {1}", description, exception.ToString());
	}

	protected void TraceError(string error, params object[] args) => TraceError(string.Format(error, args));

	/// <summary>
	/// Each error is appended with a semicolon and newline, and ToString prints the whole
	/// accumulated text.
	/// </summary>
	protected void TraceError(string error) => _getInfoError += error + "; \n";
}
