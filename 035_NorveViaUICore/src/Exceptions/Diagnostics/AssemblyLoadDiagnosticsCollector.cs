/*
 * Gathers file-system facts about an assembly that failed to load, starting from the name text
 * carried by the load exception. The base class's Collect runs CollectInternal, which reduces that
 * text to a simple name and then probes candidate locations in a fixed order, stopping at the
 * first file that exists. Each probe resets and refills the shared path, existence and size
 * fields, which ToString then reports alongside the traced errors.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Core.LongNameIO;

namespace NorveVia.UI.Core.Exceptions.Diagnostics;

public sealed class AssemblyLoadDiagnosticsCollector : DiagnosticsCollector
{
	private const string DllExtension = ".dll";

	private readonly string _pathOrAssemblyName;
	
	private byte[] _foundAssemblyData;
	private string _resolvedAssemblyPath;
	private string _parsedAssemblyName;
	private bool   _exists;
	private long   _size;
	
	public AssemblyLoadDiagnosticsCollector(System.IO.FileNotFoundException exception)
	{
		_pathOrAssemblyName = exception.FileName;
	}
	
	public AssemblyLoadDiagnosticsCollector(System.DllNotFoundException exception)
	{
		// DllNotFoundException has no FileName member, so the whole message is stored and
		// TryParseAssemblyName later cuts the name out of it.
		_pathOrAssemblyName = exception.Message;
	}
	
	public AssemblyLoadDiagnosticsCollector(System.BadImageFormatException exception)
	{
		_pathOrAssemblyName = exception.FileName;
	}
	
	public AssemblyLoadDiagnosticsCollector(System.IO.FileLoadException exception)
	{
		_pathOrAssemblyName = exception.FileName;
	}

	public override string ToString()
	{
		return string.Format(
			"path: \"{0}\", exists: {1}, size: {2}, dataLength: {3}, parsedAssemblyName: \"{4}\", resolvedPath: \"{5}\", {6}",
			_pathOrAssemblyName,
			_exists,
			_size,
			_foundAssemblyData == null ? 0 : _foundAssemblyData.Length,
			_parsedAssemblyName,
			_resolvedAssemblyPath,
			base.ToString());
	}

	/// <summary>
	/// Equality and the hash depend only on the original name text, so collectors built from
	/// different exception types for the same name compare equal.
	/// </summary>
	public override bool Equals(object obj)
	{
		if (obj == null || obj.GetType() != GetType())
			return false;
		
		return ((AssemblyLoadDiagnosticsCollector)obj)._pathOrAssemblyName == _pathOrAssemblyName;
	}

	public override int GetHashCode()
	{
		return _pathOrAssemblyName == null ? -1 : _pathOrAssemblyName.GetHashCode();
	}

	protected override void CollectInternal()
	{
		_exists = false;
		_size   = -1;
		
		if (string.IsNullOrWhiteSpace(_pathOrAssemblyName))
		{
			TraceError("empty path");
			return;
		}

		TryParseAssemblyName();
		
		const int AssemblyInAppDirectoryStep     = 1;
		const int AssemblyInRuntimeDirectoryStep = 2;
		const int AssemblyInWpfDirectoryStep     = 3;
		const int AssemblyInSystemDirectoryStep  = 4;
		
		for (int assemblySearchStep = 0; assemblySearchStep <= AssemblyInSystemDirectoryStep; assemblySearchStep++)
		{
			try
			{
				// Each when guard calls TryCollectAssemblyInfo only for its own step, and a failed
				// probe falls through to the discard arm. Step 0 tries the parsed name as a path
				// exactly as it is, with no extension added.
				bool found = assemblySearchStep switch
				{
					0 when TryCollectAssemblyInfo(_parsedAssemblyName)                => true,
					AssemblyInAppDirectoryStep when TryCollectAssemblyInfo(GetAssemblyPathInAppDirectory()) => true,
					AssemblyInRuntimeDirectoryStep when TryCollectAssemblyInfo(GetAssemblyPathInRuntimeDirectory()) => true,
					AssemblyInWpfDirectoryStep when TryCollectAssemblyInfo(GetAssemblyPathInWpfDirectory()) => true,
					AssemblyInSystemDirectoryStep when TryCollectAssemblyInfo(GetAssemblyPathInSystemDirectory()) => true,
					_ => false
				};

				if (found)
				{
					break;
				}
			}
			catch (Exception exception)
			{
				// A throwing probe is only recorded, and the loop goes on to the next location.
				TraceError(exception, "get assembly info error");
			}
		}
	}

	private string GetAssemblyPathInAppDirectory()
	{
		return LongPath.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, _parsedAssemblyName + DllExtension);
	}

	private string GetAssemblyPathInRuntimeDirectory()
	{
		return LongPath.Combine(RuntimeEnvironment.GetRuntimeDirectory(), _parsedAssemblyName + DllExtension);
	}

	private string GetAssemblyPathInWpfDirectory()
	{
		// Swaps the framework name inside the runtime folder path; if that segment is absent, this
		// probes the same path as the runtime step.
		return LongPath.Combine(
			RuntimeEnvironment.GetRuntimeDirectory().Replace("Microsoft.NETCore.App", "Microsoft.WindowsDesktop.App"),
			_parsedAssemblyName + DllExtension);
	}

	private string GetAssemblyPathInSystemDirectory()
	{
		return LongPath.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), _parsedAssemblyName + DllExtension);
	}

	private void TryParseAssemblyName()
	{
		if (string.IsNullOrWhiteSpace(_pathOrAssemblyName))
		{
			_parsedAssemblyName = string.Empty;
		}
		else if (_pathOrAssemblyName.Contains(","))
		{
			_parsedAssemblyName = _pathOrAssemblyName.Substring(0, _pathOrAssemblyName.IndexOf(",", StringComparison.Ordinal));
		}
		else if (_pathOrAssemblyName.IndexOf(DllExtension, StringComparison.OrdinalIgnoreCase) >= 0)
		{
			_parsedAssemblyName = _pathOrAssemblyName.Substring(0, _pathOrAssemblyName.IndexOf(DllExtension, StringComparison.OrdinalIgnoreCase));
			// Example: "Unable to load DLL 'native.dll'" is cut to "Unable to load DLL 'native",
			// and keeping only what follows the last quote or space leaves "native".
			int lastContainerIndex = _parsedAssemblyName.LastIndexOfAny(new [] { '\"', ' ', '\'' });

			if (lastContainerIndex >= 0 && lastContainerIndex + 1 < _parsedAssemblyName.Length)
			{
				_parsedAssemblyName = _parsedAssemblyName.Substring(lastContainerIndex + 1);
			}
		}
		else
		{
			_parsedAssemblyName = _pathOrAssemblyName;
		}
	}

	private bool TryCollectAssemblyInfo(string assemblyPath)
	{
		// Resetting first means that after every probe fails, path, flag and size show a failed
		// lookup rather than values left by an earlier probe.
		_resolvedAssemblyPath = null;
		_exists  = false;
		_size    = -1;
		
		if (string.IsNullOrWhiteSpace(assemblyPath))
		{
			TraceError("empty path");
			return false;
		}

		if (!LongPathFile.IsPathValid(assemblyPath, LongPathValidationFlags.None))
		{
			TraceError("\"{0}\" is invalid path", assemblyPath);
			return false;
		}
		
		if (!LongPathFile.Exists(assemblyPath))
		{
			TraceError("\"{0}\" not exists", assemblyPath);
			return false;
		}

		_resolvedAssemblyPath = assemblyPath;
		_exists = true;
		_size   = FileSystemEntry.SizeOf(assemblyPath);
		_foundAssemblyData = LongPathFile.ReadAllBytes(assemblyPath);
		
		return true;
	}
}
