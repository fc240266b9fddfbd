/*
 * Main window container view model; it adds no members.
 */
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Pure.RestoreTool.ViewModel
{
    public sealed class MainWindowContainerViewModel : BaseViewModel
    {
    }
}
