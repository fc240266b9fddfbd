/*
 * Backs the safe-banking feedback form by turning the malfunction symptom ids from
 * SafeMoneyFeedback into selectable symptoms. It exposes commands to send feedback, open help
 * pages and close the form. SetParameters must be called after construction to supply the sender
 * and page URL, and until then SendFeedback does nothing. Each symptom is wired to
 * OnSelectedSymptomChanged, which unselects the others. Sending and closing only set flags and
 * raise change notifications, leaving the view to react.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.SafeBanking.Service;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.SafeBanking.Feedback.ViewModel;

public class SafeBankingFeedbackViewModel : BaseViewModel
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get("SafeMoney");
    private IFeedbackSender? _sender;
    private SafeBankingFeedbackSymptom? _selectedSymptom;
    private string? _url;
    private string? _description;

    public SafeBankingFeedbackViewModel(SafeMoneyFeedback safeMoneyFeedback, ProductUrlProvider productUrlProvider, ViewNavigator viewNavigator)
    {
        Guard.ArgumentIsNotNull(safeMoneyFeedback);
        Guard.ArgumentIsNotNull(productUrlProvider);
        Guard.ArgumentIsNotNull(viewNavigator);

        var malfunctions = safeMoneyFeedback.GetMalfunctionSymptomIds();
        // Each symptom is given OnSelectedSymptomChanged as its callback.
        Symptoms = new ObservableCollection<SafeBankingFeedbackSymptom>(
            malfunctions.Select(symptom => new SafeBankingFeedbackSymptom(symptom, OnSelectedSymptomChanged)));

        Tracer.TraceInformation($"Create feedback: MalfunctionSymptoms = [{string.Join(", ", malfunctions)}]");

        SendFeedback = new DelegateCommand(() =>
        {
            if (_sender is null || !_sender.CanSendFeedback())
                return;

            // The sent symptom is the first one flagged IsSelected in the list, not the
            // SelectedSymptom property; with none flagged an empty id is sent.
            var symptom = Symptoms.FirstOrDefault(s => s.IsSelected);
            var info = new FeedbackInfo
            {
                Url = _url is null ? Option.None<string>() : Option.Some(_url),
                MalfunctionSymptom = symptom is null ? string.Empty : symptom.Id,
                UserDescription = _description,
                UserPid = Environment.ProcessId,
                FeedbackRating = FeedbackRating.NoStars,
            };

            Tracer.TraceInformation($"Send feedback: Rating = {info.FeedbackRating}, MalfunctionSymptom = {info.MalfunctionSymptom}, Url = {(string.IsNullOrEmpty(_url) ? "" : _url)}");
            _sender.SendFeedback(info);
            // The flag is set only after the sender call returns and is never reset by this class.
            IsFeedbackSended = true;
            RaisePropertyChanged(nameof(IsFeedbackSended));
        });

        // With no selected symptom this opens the general frequent-problems page; otherwise it
        // opens the page for the selected symptom's id.
        ShowFrequentProblems = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(_selectedSymptom is null
            ? productUrlProvider.SafeMoneyFeedbackFrequentProblems()
            : productUrlProvider.SafeMoneyFeedbackProblemDescription(_selectedSymptom.Id)));

        RequestSupport = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.SafeMoneyFeedbackRequestSupport()));
        ShowPrivacyPolicy = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.SafeMoneyFeedbackPrivacy()));

        ShowTechnicalInformation = new DelegateCommand(() =>
        {
            // Requires SetParameters to have run first, because _sender is used here without a
            // null check.
            var data = _sender!.GetAdditionalSentData(Environment.ProcessId);
            viewNavigator.ShowFeedbackTechnicalInformation(_url, data);
        });

        // Closing only raises IsCloseRequested; the view is expected to act on it.
        CloseCommand = new DelegateCommand(() => { IsCloseRequested = true; RaisePropertyChanged(nameof(IsCloseRequested)); });
    }

    /// <summary>
    /// May be called again to replace the sender and URL; a null URL is allowed and is sent as no
    /// URL.
    /// </summary>
    public void SetParameters(string? url, IFeedbackSender sender)
    {
        Guard.ArgumentIsNotNull(sender);

        _sender = sender;
        _url = url;
    }

    public ObservableCollection<SafeBankingFeedbackSymptom> Symptoms { get; private set; }
    public SafeBankingFeedbackSymptom? SelectedSymptom
    {
        get => _selectedSymptom;
        set
        {
            // Reassigning the current symptom is ignored, so no notification fires and IsSelected
            // is not touched.
            if (_selectedSymptom == value)
                return;

            // The previously selected symptom's flag is not cleared here.
            _selectedSymptom = value;
            // A null value clears the selection without marking any symptom.
            if (_selectedSymptom is not null)
                _selectedSymptom.IsSelected = true;
            RaisePropertyChanged();
        }
    }
    public string? Description
    {
        get => _description;
        set
        {
            if (_description == value)
                return;

            _description = value;
            RaisePropertyChanged();
        }
    }
    public bool IsFeedbackSended { get; private set; }
    public bool IsCloseRequested { get; private set; }
    public ICommand ShowPrivacyPolicy { get; private set; }
    public ICommand SendFeedback { get; private set; }
    public ICommand ShowFrequentProblems { get; private set; }
    public ICommand RequestSupport { get; private set; }
    public ICommand ShowTechnicalInformation { get; private set; }
    public ICommand CloseCommand { get; private set; }

    private void OnSelectedSymptomChanged(string id)
    {
        // Clears every symptom whose id differs from the given one, so symptoms sharing that id
        // keep their selection.
        foreach(var symptom in Symptoms.Where(symptom => symptom.Id != id))
        {
            symptom.IsSelected = false;
        }
    }
}
