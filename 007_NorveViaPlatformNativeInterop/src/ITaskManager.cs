/*
 * Contract for reading, writing, enabling and running profiles and tasks, and for sending
 * messages. Every payload is a PragueStruct. Getters also require new(), so an implementation can
 * create the T it fills. Profiles are named by the ProfileName enum, and some overloads also take
 * a string name. Most actions report status as a PragueErrorCode instead of throwing. The Try
 * methods return a bool and pass results through out parameters. Each bool return or argument is
 * marked U1, which marshals it as a single byte.
 */
namespace NorveVia.Platform.NativeInterop;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

public interface ITaskManager
{
	/// <summary>
	/// The overloads with and without profileName differ only in that string argument.
	/// </summary>
	T GetProfileInfo<T>(ProfileName profile, string profileName) where T : PragueStruct, new();

	T GetProfileInfo<T>(ProfileName profile) where T : PragueStruct, new();

	[return: MarshalAs(UnmanagedType.U1)]
	bool TryGetProfileInfo<T>(ProfileName profile, string profileName, out T profileInfo, out ProfileErrorResult profileErrorResult) where T : PragueStruct, new();

	PragueErrorCode SetProfileInfo<T>(ProfileName profile, string profileName, T info) where T : PragueStruct;

	PragueErrorCode SetProfileInfo<T>(ProfileName profile, T info) where T : PragueStruct;

	PragueErrorCode SetProfileInfoSync<T>(ProfileName profile, T info) where T : PragueStruct;

	[return: MarshalAs(UnmanagedType.U1)]
	bool IsProfileEnabled(ProfileName profile);

	PragueErrorCode EnableProfile(ProfileName profile, [MarshalAs(UnmanagedType.U1)] bool state);

	[return: MarshalAs(UnmanagedType.U1)]
	bool IsProfileExist(ProfileName profile);

	/// <summary>
	/// Three overloads: by string name with DelayFlags, by ProfileName with a numeric delay, or by
	/// ProfileName with neither.
	/// </summary>
	PragueErrorCode SetProfileState(string profileName, NorveVia.Platform.NativeInterop.Enums.TaskManager.TaskRequestState state, NorveVia.Platform.NativeInterop.Enums.TaskManager.DelayFlags flags);

	PragueErrorCode SetProfileState(ProfileName profile, NorveVia.Platform.NativeInterop.Enums.TaskManager.TaskRequestState state, uint delay);

	PragueErrorCode SetProfileState(ProfileName profile, NorveVia.Platform.NativeInterop.Enums.TaskManager.TaskRequestState state);

	T GetTaskInfo<T>(ProfileName profile) where T : PragueStruct, new();

	[return: MarshalAs(UnmanagedType.U1)]
	bool TryGetTaskInfo<T>(uint taskId, out T taskInfo) where T : PragueStruct, new();

	/// <summary>
	/// Takes a SettingsSecurityLevel, including Reset and Unknown at the top of the uint range.
	/// </summary>
	void MergeSettingsWithLevel<T>(ProfileName profile, SettingsSecurityLevel securityLevel, T settingsForMerge) where T : PragueStruct;

	T GetResetLevelSettings<T>(ProfileName profile) where T : PragueStruct, new();

	PragueErrorCode TryAskAction<T>(T t, ProfileName profile, NorveVia.Platform.NativeInterop.Enums.Platform.AskActions actionId) where T : PragueStruct;

	PragueErrorCode TryAskAction<T>(T t, uint taksId, NorveVia.Platform.NativeInterop.Enums.Platform.AskActions actionId) where T : PragueStruct;

	/// <summary>
	/// The reply comes back as the same struct type T that was sent.
	/// </summary>
	T SendSystemMessage<T>(PragueMessageClass messageClass, PragueMessageIdentifier messageId, T info) where T : PragueStruct;

	[return: MarshalAs(UnmanagedType.U1)]
	bool RestartOs();

	T CloneToPermanentProfile<T>(ProfileName profile) where T : PragueStruct, new();

	T CloneToTemporaryProfile<T>(ProfileName profile) where T : PragueStruct, new();

	void DeleteProfile(string profileName);

	void Exit(NorveVia.Platform.NativeInterop.Enums.TaskManager.CloseRequestCause cause);

	[return: MarshalAs(UnmanagedType.U1)]
	bool TrySetProfileState(string profileName, NorveVia.Platform.NativeInterop.Enums.TaskManager.TaskRequestState state, NorveVia.Platform.NativeInterop.Enums.TaskManager.DelayFlags flags, out PragueErrorCode pragueError);
}
