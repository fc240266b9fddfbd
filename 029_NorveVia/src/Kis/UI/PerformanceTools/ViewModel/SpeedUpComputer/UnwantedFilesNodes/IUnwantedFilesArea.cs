/*
 * Contract for one unwanted-files area: total and checked file counts and sizes as ulong, plus
 * check flags.
 */
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.SpeedUpComputer.UnwantedFilesNodes;

public interface IUnwantedFilesArea
{
    Area Area { get; }

    ulong TotalFilesCount { get; }

    ulong TotalFilesSize { get; }

    ulong CheckedFilesCount { get; }

    ulong CheckedFilesSize { get; }

    /// <summary>
    /// Nullable, so IsChecked has a third value besides true and false; the all and none cases are
    /// also exposed as separate flags.
    /// </summary>
    bool? IsChecked { get; set; }

    bool IsAllFilesChecked { get; }

    bool IsNoneFilesChecked { get; }
}
