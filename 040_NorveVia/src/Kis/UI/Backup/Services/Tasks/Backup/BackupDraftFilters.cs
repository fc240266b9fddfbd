/*
 * Narrows the drafts returned by the draft provider to those the current user may work with. A
 * draft qualifies when its owner SID matches the current user's SID, ignoring case. When the
 * current user is a local administrator, every draft qualifies.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Models.Tasks.Drafts;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup.Drafts;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.Services.Tasks.Backup;

public sealed class BackupDraftFilters
{
    private readonly BackupDraftTaskProvider _draftProvider;
    private readonly IIdentityProvider _identityProvider;

    public BackupDraftFilters(BackupDraftTaskProvider draftProvider, IIdentityProvider identityProvider)
    {
        _draftProvider = draftProvider.EnsureArgumentIsNotNull();
        _identityProvider = identityProvider.EnsureArgumentIsNotNull();
    }

    /// <summary>
    /// The result is copied into a new list, so later changes to the provider's drafts do not
    /// change which drafts this result contains. The administrator flag is read again for each
    /// draft that fails the SID match.
    /// </summary>
    public IReadOnlyCollection<BackupDraftTask> AvailableDrafts()

        // We add the ability for the administrator and the owner of the task to work with it.
        => _draftProvider.GetDrafts().Where(draft => draft.TaskOwnerSid.Equals(_identityProvider.CurrentUserSid, System.StringComparison.OrdinalIgnoreCase) ||
                                                     _identityProvider.IsCurrentUserLocalAdministrator).ToList();
}
