/*
 * Maps native Prague error codes to the UI's SystemError values through one fixed lookup table,
 * built when the class is first used. The two Convert overloads and TryConvert read the table from
 * code to error. GetFirstNativeError searches it the other way, from a SystemError back to a
 * native code. GetSupportedErrorCodes lists the distinct SystemError values the table can produce.
 * Because several native codes share one SystemError, the reverse lookup is not a true inverse,
 * and any new native code added here is picked up by all these methods without further changes.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.Common;
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.Kis.UI.Common;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services
{
    public static class SystemErrorConverter
    {
        /// <summary>
        /// Keys are native codes as uint, and many keys share a value: for example,
        /// TheTaskWasStopped has three keys, two of them written as raw numbers rather than enum
        /// members. The unchecked context allows enum constants outside the uint range to be cast
        /// without a compile-time overflow error. The initializer adds entries one by one. A key
        /// that appears twice, including two enum members with the same underlying value, therefore
        /// throws during type initialization, and after that every member of this class fails.
        /// </summary>
        private static readonly ReadOnlyDictionary<uint, SystemError> ErrorCodeToSystemErrorConverter = new(unchecked(new Dictionary<uint, SystemError>
        {
            { (uint)PragueErrorCode.Ok,            SystemError.Ok},

            { (uint)PragueErrorCode.NotOk,                                SystemError.UndefinedError },
            { (uint)PragueErrorCode.Failed_new,                            SystemError.UndefinedError },
            { (uint)PragueErrorCode.NotEnoughMemory,                       SystemError.NotEnougthMemory },
            { (uint)PragueErrorCode.NotImplemented,                        SystemError.NotSupported},
            { (uint)PragueErrorCode.NotImpl_new,                           SystemError.NotImplemeneted},
            { (uint)PragueErrorCode.AccessDenied,                          SystemError.AccessDenied},
            { (uint)PragueErrorCode.ObjectNotFound,                        SystemError.ObjectNotFound },
            { (uint)PragueErrorCode.TaskIdNotFound,                       SystemError.ObjectNotFound },
            { (uint)PragueErrorCode.StationIdNotDefined,           SystemError.ObjectNotFound },
            { (uint)PragueErrorCode.Locked,                                SystemError.ObjectIsLocked },
            { (uint)PragueErrorCode.OperationCancelled_new,                SystemError.OperationCanceled },
            { (uint)PragueErrorCode.OperationCancelled,                    SystemError.OperationCanceled},
            { (uint)PragueErrorCode.DeviceError,                           SystemError.DeviceError},
            { (uint)PragueErrorCode.InvalidSignature,                      SystemError.InvalidSignature},
            { (uint)PragueErrorCode.InvalidVersion,                        SystemError.InvalidVersion},           
            { (uint)PragueErrorCode.WriteProtect,                          SystemError.WriteProtection},
            { (uint)PragueErrorCode.NotFound,                              SystemError.LicenseIsMissing},
            { (uint)PragueErrorCode.OutOfSpace,                            SystemError.OutOfSpace},
            { (uint)PragueErrorCode.DeviceIsNotReady,                      SystemError.DeviceIsNotReady},
            { (uint)PragueErrorCode.Prohibited,                      SystemError.Prohibited},
            { (uint)PragueErrorCode.BadFormat,                             SystemError.InvalidFormat},
            { (uint)PragueErrorCode.NotEnoughPrivilege_new,                SystemError.NotEnougthRights},
            { (uint)PragueErrorCode.NotInitialized,                        SystemError.InitializationError},
            { (uint)PragueErrorCode.NotInit_new,                           SystemError.InitializationError},
            { (uint)PragueErrorCode.BadState,                              SystemError.IncorrectObjectState},
            { (uint)PragueErrorCode.PasswordError,                     SystemError.ObjectIsPasswordProtected},
            { (uint)PragueErrorCode.InputError_new,                        SystemError.ReadError},
            { (uint)PragueErrorCode.InputOutputError,                      SystemError.ReadError},
            { (uint)PragueErrorCode.OutputError_new,                       SystemError.WriteError},
            { (uint)PragueErrorCode.DeviceFailure,                         SystemError.WriteError},
            { (uint)PragueErrorCode.BadParam,                              SystemError.InvalidObject},
            { (uint)PragueErrorCode.AlreadyExists_new,                     SystemError.ObjectAlreadyExists},
            { (uint)PragueErrorCode.Busy,                                  SystemError.ObjectIsInUseByAnotherApplication },
            { (uint)PragueErrorCode.Corrupted_new,                         SystemError.DatabasesAreCorrupted},
            { (uint)PragueErrorCode.Corrupted,                             SystemError.DatabasesAreCorrupted},
                       
            { (uint)PragueErrorCode.PlatformFailed,                        SystemError.UnknownPlatformError},
            { (uint)PragueErrorCode.ModuleBadType,                         SystemError.InvalidModule},
            { (uint)PragueErrorCode.ModuleUnathenticated,                  SystemError.ModuleWasNotAuthenticated},
            { (uint)PragueErrorCode.ModuleNotFound,                        SystemError.ModuleNotFound},
            { (uint)PragueErrorCode.ComponentIsIncompatible,               SystemError.ComponentCannotBeLoaded},
            { (uint)PragueErrorCode.Timeout,                     SystemError.TimedOut},
            { (uint)PragueErrorCode.ChannelError,                          SystemError.ComponentsInteractionError},
            { (uint)PragueErrorCode.SignVerification,                      SystemError.InvalidDigitalSignature },
            { (uint)PragueErrorCode.NoSign,                                SystemError.NotDigitallySigned },            

            { (uint)PragueErrorCode.TaskHasBeenStopped,                    SystemError.TheTaskWasStopped},
            { 2147643399u,                                                 SystemError.TheTaskWasStopped},
            { 2151157691u,                                                 SystemError.TheTaskWasStopped},
            
            { (uint)PragueErrorCode.OsCannotSafeModeScan,               SystemError.TaskCannotBeStartedInSafeMode},
            { (uint)PragueErrorCode.TaskDisabled,                     SystemError.TaskDisabled},
            { (uint)PragueErrorCode.Failed_old_TaskIsDisabled,         SystemError.TaskDisabled},

            { (uint)PragueErrorCode.LogonFailed,                        SystemError.IncorrectUserNameOrPassword},
            { (uint)PragueErrorCode.PrivilegeNotHeld,                   SystemError.TaskLaunchNotPossible},
            { (uint)PragueErrorCode.PolicyEntryIsNotFound,              SystemError.DriverNotFound},
            { (uint)PragueErrorCode.OsCouldNotFoundAvDrv,               SystemError.DriverNotFound},

            { (uint)PragueErrorCode.Antivirus_DatabaseNotLoaded,        SystemError.ErrorLoadingDatabase},
            { (uint)PragueErrorCode.OsCouldNotCheckTime,                SystemError.SystemTimeNotSyncronized},
            { (uint)PragueErrorCode.GamePlayingFullscreenWarn,          SystemError.GamingMode},

            { (uint)PragueErrorCode.LowPriorityTaskPostponed,           SystemError.Postponed},
            { (uint)PragueErrorCode.OperationIsPending,                 SystemError.InProgress},
            { (uint)PragueErrorCode.IsInHibernation,                    SystemError.InHybernation},
            { (uint)PragueErrorCode.IsInStandby,                        SystemError.InStandby},
            { (uint)PragueErrorCode.WFHP_MobileConnection,              SystemError.UsingMeteredConnetion},
            { (uint)PragueErrorCode.LowBattery,                         SystemError.UsingBatterySavingMode},
            { (uint)PragueErrorCode.WFHP_AutoLockNetwork,               SystemError.UsingStationLockedMode},
            { (uint)PragueErrorCode.DralazoNotDefaultAntivirus,             SystemError.DaldarioIsNotDefaultAntivirus },

            { (uint)PragueErrorCode.NotSupportedInFreeMode,             SystemError.ProfileStartNotAllowedByLicense},

            { (uint)PragueErrorCode.BriladexNoBasesForUpdate,              SystemError.KsvlaNoBases},
            { (uint)PragueErrorCode.BriladexServiceNotAvailable,           SystemError.KsvlaServiceDisconnected},
            { (uint)PragueErrorCode.BriladexNoConnectionToLoCo_warn,       SystemError.KsvlaNoConnectionToServerWarning },

            { (uint)PragueErrorCode.SimSnapshotScopeMismatch,           SystemError.SimSnapshotScopeMismatch},
            { (uint)PragueErrorCode.SimNoSnapshotPresent,               SystemError.SimNoSnapshotPresent},

            { (uint)PragueErrorCode.BadHandle,                          SystemError.InvalidHandle },
            { (uint)PragueErrorCode.NetworkError,                       SystemError.NetworkError },


        }));

        /// <summary>
        /// Casts the enum to its numeric code and delegates to the uint overload, so both forms
        /// share one table.
        /// </summary>
        public static SystemError Convert(PragueErrorCode errorCode)
        {
            return Convert((uint)errorCode);
        }

        /// <summary>
        /// Meant for codes known to be in the table. On a miss, Guard.Assert receives false; if
        /// execution continues, the method returns whatever TryConvert left in systemError.
        /// </summary>
        public static SystemError Convert(uint errorCode)
        {
            Guard.Assert(TryConvert(errorCode, out var systemError), $"enexpected errorCode {errorCode}");

            return systemError;
        }

        /// <summary>
        /// Returns false for any code not in the table; for example, PragueErrorCode.Timeout finds
        /// its entry and yields TimedOut.
        /// </summary>
        public static bool TryConvert(uint errorCode, out SystemError systemError)
        {
            systemError = SystemError.UndefinedError;
            // TryGetValue assigns systemError on both outcomes; on a miss it becomes
            // default(SystemError).
            return ErrorCodeToSystemErrorConverter.TryGetValue(errorCode, out systemError);
        }

        /// <summary>
        /// Takes the first entry with a matching value, in the dictionary's enumeration order. For
        /// a value with several keys, such as UndefinedError from NotOk and Failed_new, the native
        /// code returned depends on that order. A SystemError with no entry makes First throw
        /// InvalidOperationException.
        /// </summary>
        public static PragueErrorCode GetFirstNativeError(SystemError systemError)
        {
            // A raw numeric key is cast back as is, so the result can be a PragueErrorCode value
            // that has no named member.
            return (PragueErrorCode)(ErrorCodeToSystemErrorConverter.First(kvp => kvp.Value == systemError).Key);
        }

        /// <summary>
        /// Distinct collapses the many-to-one mapping, so each SystemError appears once, Ok
        /// included. ToList returns a snapshot rather than a live view.
        /// </summary>
        public static IEnumerable<SystemError> GetSupportedErrorCodes() => ErrorCodeToSystemErrorConverter.Values.Distinct().ToList();

        private static readonly ComponentTracer Trace = ComponentTracer.Get("Services");
    }
}
