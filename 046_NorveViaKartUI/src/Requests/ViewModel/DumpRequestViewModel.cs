/*
 * Backs the dump request window by exposing the dump files, their common folder, the agreement
 * text and a comment. The send command is enabled only while IsAgreementAccepted is true. Sending
 * first records acceptance of the DumpReport agreement synchronously, then either forwards the
 * comment to the DumpRequest or cancels it, and finally raises the close flag. The agreement text
 * loads on a background task and is assigned on the UI thread.
 */
using System.Collections.Generic;
using System.Windows.Input;

using NorveVia.Kart.UI.Requests.Handlers;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IO;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.Visuals.Interfaces;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kart.UI.Requests.ViewModel;

public sealed class DumpRequestViewModel : RequestViewModel
{
    private string? _userComment;
    /// <summary>
    /// Stays unset until the background load assigns it.
    /// </summary>
    private string _userAgreement;
    private bool _isAgreementAccepted;

    private readonly DelegateCommand _sendCommand;

    private readonly DumpRequest _dumpRequest;
    private readonly AgreementsManager _agreementsManager;

    public DumpRequestViewModel(
        ILocalizedProductNameProvider localizedProductNameProvider,
        DumpRequest dumpRequest,
        AgreementsManager agreementsManager) : base(localizedProductNameProvider)
    {
        _dumpRequest = dumpRequest.EnsureArgumentIsNotNull(nameof(dumpRequest));
        _agreementsManager = agreementsManager.EnsureArgumentIsNotNull(nameof(agreementsManager));
        // Enablement reads IsAgreementAccepted, whose setter raises CanExecuteChanged when the
        // value changes.
        _sendCommand = new DelegateCommand(SendDump, () => IsAgreementAccepted);

        // At least one file is required because First below throws on an empty list.
        Guard.Assert(_dumpRequest.DumpFiles.Any());

        DumpFiles = _dumpRequest.DumpFiles;
        DumpPath = DumpFiles.First();
        // The folder comes from the first path, so C:\dumps\a.dmp gives C:\dumps.
        DumpFolder = Path.GetDirectoryName(DumpPath).EnsureArgumentIsNotNullOrEmpty();

        // Every file must sit in that folder. The comparison ignores case, so C:\Dumps\b.dmp still
        // matches.
        Guard.Assert(_dumpRequest.DumpFiles
            .All(dumpFile => DumpFolder.Equals(Path.GetDirectoryName(dumpFile), StringComparison.OrdinalIgnoreCase)));

        // Started after all properties are set, and the constructor does not wait for the text.
        SetUserAgreementAsync();
    }

    public IReadOnlyList<string> DumpFiles { get; }

    public bool IsSingleDumpDetected
        => DumpFiles.Count == 1;

    public string DumpPath { get; }

    public string DumpFolder { get; }

    public ICommand SendCommand
        => _sendCommand;

    public string? UserComment
    {
        get => _userComment;
        set => SetProperty(ref _userComment, value);
    }

    public bool IsAgreementAccepted
    {
        get => _isAgreementAccepted;
        set => SetProperty(ref _isAgreementAccepted, value, () => _sendCommand.RaiseCanExecuteChanged());
    }

    public string UserAgreement
    {
        get => _userAgreement;
        // Null or empty agreement text is rejected instead of being stored.
        set => SetProperty(ref _userAgreement, value.EnsureArgumentIsNotNullOrEmpty());
    }

    /// <summary>
    /// Cancel from the base command turns into a NotDone answer through the request's callback.
    /// </summary>
    protected override void OnCancelImpl()
        => _dumpRequest.CancelRequest();

    private void SendDump()
    {
        Tracer.TraceInformation($"User confirmed request");

        // The dump is sent only if accepting the dump agreement succeeds; otherwise the request
        // is cancelled, and the window closes either way.
        if (_agreementsManager.SetAcceptanceSync(AgreementType.DumpReport, true))
        {
            _dumpRequest.SendDump(UserComment);
        }
        else
        {
            Tracer.TraceWarning($"Failed to accept {AgreementType.DumpReport} agreement. Cancel to send dump");
            _dumpRequest.CancelRequest();
        }

        // Closes the window in both branches, and the base cancel then skips because the flag is
        // already set.
        WindowCloseFlag = true;
    }

    private void SetUserAgreementAsync()
    {
        // The text is read off the UI thread, and the setter runs back on the UI thread.
        Task.Run(() => _agreementsManager.GetAgreementText(AgreementType.DumpReport))
            .ContinueOnUi(agreementText => UserAgreement = agreementText);
    }
}
