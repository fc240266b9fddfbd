using System.Windows.Forms;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Statistics;

namespace NorveVia.UI.Framework.UiKit.Interactivity.Actions.NativeDialogs;

/// <summary>
/// Reports each dialog to the statistics and shows it; a subclass prepares the thread before the
/// dialog shows and restores it after, whatever the dialog's outcome.
/// </summary>
public class NativeDialogLauncher : INativeDialogLauncher
{
    private readonly IStatisticsSender _statisticsSender;

    public NativeDialogLauncher(IStatisticsSender statisticsSender)
    {
        _statisticsSender = Guard.EnsureArgumentIsNotNull(statisticsSender, null, nameof(statisticsSender));
    }

    public DialogResult Show(CommonDialog dialog, IWin32Window owner)
    {
        Guard.ArgumentIsNotNull(dialog, null, nameof(dialog));
        BeforeShow();
        try
        {
            _statisticsSender.SendDialogShown(dialog);
            return owner == null ? dialog.ShowDialog() : dialog.ShowDialog(owner);
        }
        finally
        {
            AfterShow();
        }
    }

    protected virtual void BeforeShow()
    {
    }

    protected virtual void AfterShow()
    {
    }
}
