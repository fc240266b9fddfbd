/*
 * Holds the known vaults by path: add by info or by path, update state, fetch one or all, and
 * check emptiness.
 */
using System.Collections.Generic;
using NorveVia.Pure.RestoreTool.ViewModel.VaultList;

namespace NorveVia.Pure.RestoreTool.Encryption.Services
{
    public interface IVaultInfoListProvider
    {
        bool Add(VaultInfo vaultInfo);

        bool Add(string vaultPath);

        bool UpdateState(VaultInfo vaultInfo);

        VaultInfo Get(string vaultPath);

        IEnumerable<VaultInfo> GetAll();

        bool Empty();
    }
}
