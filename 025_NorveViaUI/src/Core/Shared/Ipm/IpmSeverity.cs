/*
 * Severity levels backed by uint; Unknown is 0, so an unset value reads as Unknown.
 */
namespace NorveVia.UI.Core.Shared.Ipm;

public enum IpmSeverity : uint
{
	Unknown,
	Critical,
	Important,
	Information
}
