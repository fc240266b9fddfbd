using System.Reflection;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Pure.RestoreTool.Services;
using NorveVia.UI.Core.Services;
using Xunit;

namespace NorveVia.Tests.Products
{
    /// <summary>
    /// 044's storage manager answers for the restore tool's storage dialogs: a storage that is
    /// reachable but wants a password is a password error (so the dialog asks for it), and adding a
    /// storage that is already there is told apart from the other failures.
    /// </summary>
    public class RestoreToolStorageManagerTests
    {
        public class Native : DispatchProxy
        {
            public ResultCode Result;
            public bool AskPassword;

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                if (targetMethod.Name == nameof(IStorageManager.CheckForStorage))
                    args[3] = AskPassword;
                return targetMethod.ReturnType == typeof(ResultCode) ? Result : null;
            }
        }

        public class Nothing : DispatchProxy
        {
            protected override object Invoke(MethodInfo targetMethod, object[] args) =>
                targetMethod.ReturnType == typeof(bool) ? false : null;
        }

        private static StorageManager Manager(ResultCode result, bool askPassword = false)
        {
            var native = DispatchProxy.Create<IStorageManager, Native>();
            ((Native)(object)native).Result = result;
            ((Native)(object)native).AskPassword = askPassword;
            return new StorageManager(native, DispatchProxy.Create<IPasswordCrypt, Nothing>(), DispatchProxy.Create<IIdentityProvider, Nothing>());
        }

        private static readonly StorageAccessSettings Access =
            (StorageAccessSettings)RuntimeHelpers.GetUninitializedObject(typeof(StorageAccessSettings));

        [Theory]
        [InlineData(ResultCode.sOk, true, BackupError.InvalidPassword)]
        [InlineData(ResultCode.sOk, false, BackupError.Ok)]
        [InlineData(ResultCode.eAccessDenied, true, BackupError.AccessDenied)]
        public void AReachableStorageThatWantsAPasswordIsAPasswordError(ResultCode result, bool askPassword, BackupError expected)
        {
            Assert.Equal(expected, Manager(result, askPassword).CheckAccess(@"\\nas\backups", StorageType.Network, Access));
        }

        [Theory]
        [InlineData(ResultCode.eStorageAlreadyExists, BackupError.StorageAlreadyConnected)]
        [InlineData(ResultCode.eStorageBusy, BackupError.StorageBusy)]
        [InlineData(ResultCode.sOk, BackupError.Ok)]
        public void AddingAConnectedStorageIsToldApart(ResultCode result, BackupError expected)
        {
            Assert.Equal(expected, Manager(result).TryAddStorage(@"\\nas\backups", StorageType.Network, Access, false, out _));
        }

        private sealed class ConnectPage : NorveVia.Pure.RestoreTool.ViewModel.BaseSelectStorageViewModel
        {
            public ConnectPage()
                : base(Manager(ResultCode.sOk), DispatchProxy.Create<IBackupViewLauncher, Nothing>(), () => null)
            {
            }

            public BackupError Connect(StorageManager manager) =>
                TryConnectStorage(StorageType.Network, @"\\nas\backups", Access, manager, out _);
        }

        [Fact]
        public void ConnectingAStorageThatWantsAPasswordReportsThePassword()
        {
            Assert.Equal(BackupError.InvalidPassword, new ConnectPage().Connect(Manager(ResultCode.sOk, askPassword: true)));
        }
    }
}
