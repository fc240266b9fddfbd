namespace NorveVia.Platform.NativeInterop;

/// <summary>
/// Values are native result codes, so they must not be renumbered. Zero and positive values are
/// success or informational; negative ones are failures.
/// </summary>
public enum PragueErrorCode
{
	Ok,
	OkDecided,
	/// <summary>
	/// Explicit 3, with 2 taken by NoDeciders, keeps these values equal to the native codes.
	/// </summary>
	False = 3,
	OperationCancelled = -2147483567,
	NotOk = -2147483573,
	NoDeciders = 2,
	Abandoned = -2147483102,
	Timeout = -2147483103,
	PasswordError = -2147483448,
	Already = -2147483545,
	Prohibited = -2147483546,
	TaskDisabled = -2147389435,
	TaskAlreadyRunning = -1449787391,
	LogonFailed = -2147389434,
	/// <summary>
	/// The message handlers' names: handled is a decided request, stop_process one with no
	/// deciders, skip_next_handlers a postponed one.
	/// </summary>
	prague_error_handled = OkDecided,
	prague_error_stop_process = NoDeciders,
	prague_error_skip_next_handlers = False
}
