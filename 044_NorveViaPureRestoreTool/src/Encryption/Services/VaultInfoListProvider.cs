/*
 * Keeps an in-memory list of VaultInfo entries keyed by VaultPath. Adding a path that is already
 * present is refused, lookups match the path exactly, and a state update copies the new state onto
 * the stored entry. Entries added by path alone start Locked and get the view launcher passed to
 * the constructor. GetAll returns the live list field itself, so later adds show up through it.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Pure.RestoreTool.Navigation;
using NorveVia.Pure.RestoreTool.ViewModel.VaultList;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Pure.RestoreTool.Encryption.Services
{
    public class VaultInfoListProvider : IVaultInfoListProvider
    {
        private readonly IRestoreToolViewLauncher _restoreToolViewLauncher;
        private readonly IList<VaultInfo> _vaultInfoList = new List<VaultInfo>();

        public VaultInfoListProvider(IRestoreToolViewLauncher restoreToolViewLauncher)
        {
            _restoreToolViewLauncher = Guard.EnsureArgumentIsNotNull(restoreToolViewLauncher);
        }

        public bool Add(VaultInfo vaultInfo)
        {
            Guard.EnsureArgumentIsNotNull(vaultInfo);

            // Uses C# string equality, which is ordinal and case-sensitive, so paths that differ
            // only in case count as different vaults. A duplicate returns false and leaves the
            // list unchanged.
            if (_vaultInfoList.Where(v => v.VaultPath == vaultInfo.VaultPath).Any())
            {
                return false;
            }

            _vaultInfoList.Add(vaultInfo);
            return true;
        }

        public bool Add(string vaultPath)
        {
            Guard.EnsureArgumentIsNotNullOrEmpty(vaultPath);

            if (_vaultInfoList.Where(v => v.VaultPath == vaultPath).Any())
            {
                return false;
            }

            _vaultInfoList.Add(new VaultInfo(vaultPath, VaultState.Locked, _restoreToolViewLauncher));
            return true;
        }

        public VaultInfo Get(string vaultPath)
        {
            Guard.EnsureArgumentIsNotNull(vaultPath);
            // LINQ First throws InvalidOperationException when no entry has this path.
            return _vaultInfoList.First(v => v.VaultPath == vaultPath);
        }

        public IEnumerable<VaultInfo> GetAll()
        {
            return _vaultInfoList;
        }

        public bool UpdateState(VaultInfo vaultInfo)
        {
            Guard.EnsureArgumentIsNotNull(vaultInfo);

            var manualVaultInfo = Get(vaultInfo.VaultPath);
            if (manualVaultInfo != null)
            {
                // Only State is copied and the stored instance is kept, so anyone holding that
                // instance sees the change.
                manualVaultInfo.State = vaultInfo.State;
                return true;
            }

            return false;
        }

        public bool Empty()
        {
            // True until the first successful Add.
            return !_vaultInfoList.Any();
        }
    }
}
