/*
 * Turns updater result codes into the smaller set of UpdaterResult values. One overload maps each
 * listed UpdaterCoreResult through a switch, folding several core codes into one facade value; the
 * other casts a raw uint and keeps it only when UpdaterResult defines it. Both fall back to
 * UpdaterResult.Fail, so callers only ever get a named UpdaterResult member.
 */
using System;
using NorveVia.Platform.NativeInterop.Enums.Common;
using NorveVia.Platform.NativeInterop.Enums.Platform;

namespace NorveVia.Platform.NativeInterop.Enums.Updater
{
    public class UpdaterResultConverter
    {
        public static UpdaterResult GetFacadeResult(UpdaterCoreResult updaterCoreResult)
        {
            switch (updaterCoreResult)
            {
                // A result whose retranslation failed still maps to Ok, so callers cannot tell it
                // apart from NoError.
                case UpdaterCoreResult.NoError:
                case UpdaterCoreResult.RetlanslationSuccessful:
                case UpdaterCoreResult.UpdateSuccessfulRetranslationFailed:
                    return UpdaterResult.Ok;

                // Local permission failures and authentication failures at FTP, proxy or server
                // all collapse into AccessDenied.
                case UpdaterCoreResult.NotEnoughPermissions:
                case UpdaterCoreResult.FtpAuthError:
                case UpdaterCoreResult.ProxyAuthError:
                case UpdaterCoreResult.ServerAuthError:
                    return UpdaterResult.AccessDenied;

                case UpdaterCoreResult.NoSuchFileOrDirectory:
                    return UpdaterResult.PathNotFound;

                case UpdaterCoreResult.NotEnoughSpaceLeft:
                    return UpdaterResult.OutOfSpace;

                case UpdaterCoreResult.NoSourceFile: 
                    return UpdaterResult.NoSourceFile;

                // An empty run and a run with no operation requested are reported alike.
                case UpdaterCoreResult.NothingToUpdate:
                case UpdaterCoreResult.NoOperationRequested:
                    return UpdaterResult.NothingToUpdate;

                case UpdaterCoreResult.NotAllComponentsAreUpdated:
                    return UpdaterResult.NotAllComponentsAreUpdated;

                case UpdaterCoreResult.ComponentRejectedByProduct:
                    return UpdaterResult.ComponentRejectedByProduct;

                case UpdaterCoreResult.InvalidSignature:
                    return UpdaterResult.InvalidSignature;

                case UpdaterCoreResult.Cancelled:
                    return UpdaterResult.Cancelled;

                // The facade names differ from the core names here: a missing reserved description
                // becomes RollbackDescriptionInvalid and a damaged one becomes InvalidIndex.
                case UpdaterCoreResult.NoReservedUpdateDescription:
                    return UpdaterResult.RollbackDescriptionInvalid;

                case UpdaterCoreResult.UpdateDescriptionDamaged:
                    return UpdaterResult.InvalidIndex;

                case UpdaterCoreResult.DownloadError:
                case UpdaterCoreResult.RemoteHostConnectionClosed:
                case UpdaterCoreResult.CantConnectInetServer:
                    return UpdaterResult.NetError;

                case UpdaterCoreResult.DownloadTimeout:
                    return UpdaterResult.DownloadTimeout;

                case UpdaterCoreResult.CantResolveName:
                case UpdaterCoreResult.CantResolveProxy:
                    return UpdaterResult.ResolveError;
                
                case UpdaterCoreResult.BaseCheckFailed:
                    return UpdaterResult.DeniedByPolicy;

                case UpdaterCoreResult.CantConnectToProxy:
                    return UpdaterResult.NetProxyError;

                // Every AK_ code, whatever its cause, maps to NetAdminKitError.
                case UpdaterCoreResult.AK_WrongReceiverId:
                case UpdaterCoreResult.AK_ServerBusy:   
                case UpdaterCoreResult.AK_ConnectionError:
                case UpdaterCoreResult.AK_ConnectionNagentError:
                case UpdaterCoreResult.AK_ConnectionServerError:   
                case UpdaterCoreResult.AK_CannotConnectToServer:    
                case UpdaterCoreResult.AK_WrongArguments:   
                case UpdaterCoreResult.AK_ErrorInOperation:
                case UpdaterCoreResult.AK_UnknownError:
                    return UpdaterResult.NetAdminKitError;

                case UpdaterCoreResult.BasesNotConsistent:
                    return UpdaterResult.BasesCorrupted;

                // Any core value not listed above becomes Fail, so a new UpdaterCoreResult member
                // needs its own case to be reported as anything else.
                default:
                    return UpdaterResult.Fail;
            }
        }

        public static UpdaterResult GetFacadeResult(uint ekaCode)
        {
            // Enum.IsDefined checks the cast value against UpdaterResult's named members, so a
            // number equal to a member comes back as that member and any other number, including a
            // combination of members, yields Fail.
            return Enum.IsDefined(typeof(UpdaterResult), (UpdaterResult)ekaCode) ? (UpdaterResult)ekaCode : UpdaterResult.Fail;
        }
    }
}
