namespace NorveVia.Platform.NativeInterop;

/// <summary>
/// Single-method contract that takes one string and returns its expanded form.
/// </summary>
public interface IEnvironment
{
	string ExpandEnvironmentString(string stringForExpand);
}
