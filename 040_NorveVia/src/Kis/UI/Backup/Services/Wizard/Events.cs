/*
 * Lets wizard pages raise, and subscribe to, a move-to-next-page signal that carries Ok or
 * CredentialsWrong.
 */
using System;

namespace NorveVia.Kis.UI.Backup.Services.Wizard
{
    public interface IWizardEventProvider
    {
        event Action<MoveToNextPageResult> MovedToNextPage;

        void MoveToNextPage(MoveToNextPageResult moveResult);
    }

    public enum MoveToNextPageResult
    {
        Ok,
        CredentialsWrong,
    }
}
