/*
 * Builds toast XML from toast data, sends it through a notifier created on first need, and removes
 * toasts from the Action Center history by tag. ShowToast turns the data's localized strings into
 * plain text, CreateSpecialToast fills nested string templates in a fixed order, and SendToast
 * wraps the XML, sets tag, group, popup suppression and expiry, then shows it. UpdateToast is
 * RemoveToast followed by ShowToast. Toasts without a real expiration remove themselves on
 * dismissal through RemoveToast, and one failed removal stops all later removals through a static
 * counter shared by every instance.
 */
namespace NorveVia.UI.Platform.Toasts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security;
    using System.Text;
    using NorveVia.UI.Core.Toasts;
    using NorveVia.UI.Framework.SystemInfo;
    using NorveVia.UI.Framework.UiKit.Localization;
    using WindowsRuntimeInterop;

    public class Win10ToastFactory
    {
        private readonly string _applicationId;
        /// <summary>
        /// Cached notifier; stays null while creation fails, so GetToastNotifier tries again on
        /// each call.
        /// </summary>
        private IToastNotifier _toastNotifier;

        /// <summary>
        /// Static, so a failure in any instance stops removals in all of them; it is never reset.
        /// </summary>
        private static int _removeErrorCounter;
        /// <summary>
        /// With a threshold of 1, the first exception in RemoveToast makes every later RemoveToast
        /// return early.
        /// </summary>
        private const int RemoveErrorCountBeforeStopTrying = 1;
        /// <summary>
        /// Headers shorter than this many characters get 2 lines, longer ones 4: a 30-character
        /// header gets 2, a 45-character header gets 4.
        /// </summary>
        private const int HeaderLengthThreshold = 45;

        /// <summary>
        /// Every toast is sent and removed under this group, so removal by tag matches what
        /// SendToast set.
        /// </summary>
        private const string DefaultGroup = "KL";

        /// <summary>
        /// Outer toast document. $ToastTemplate is replaced first with one of the inner templates,
        /// whose own placeholders are filled by the later replacements.
        /// </summary>
        private const string SpecialToastTemplate = @"<toast launch=""$LaunchUri"">
    <visual>
       <binding template=""ToastGeneric"">
          $ToastTemplate
       </binding>
    </visual>
    <audio/>
    <actions>
       $ToastActions
    </actions>
</toast>";

        private const string ClassicToastTemplate = @"
            <text hint-maxLines=""$HeaderMaxLines"">$HeaderText</text>
            $ComponentText
            $ToastBody
            $AdditionalText
            <image placement=""AppLogoOverride"" src=""$ImgSrc"" />
            <text placement=""attribution"">$AttributionText</text>";

        /// <summary>
        /// The richer layout applies only when the classic layout is not requested and the system
        /// is Windows 10 RS1 or newer; ShowToast never requests the classic one.
        /// </summary>
        internal static bool UseAnniversaryToastTemplate(bool useClassicTemplate) => !useClassicTemplate && OperatingSystemInfo.IsWin10Rs1OrHigher;

        private const string AnniversaryUpdateTemplate = @"
            <text hint-maxLines=""$HeaderMaxLines"">$HeaderText</text>
            <image placement=""AppLogoOverride"" src=""$ImgSrc"" />
            $ComponentText
            $AdditionalText
            <group>
               <subgroup hint-textstacking=""top"">
                  $ToastBody
               </subgroup>
            </group>
            <text placement=""attribution"">$AttributionText</text>";

        private const string AlternativeAnniversaryUpdateTemplate = @"
            <text>$HeaderText</text>
            <group>
               <subgroup hint-textstacking=""top"" hint-weight=""10"">
                  <image hint-align=""left"" src=""$ImgSrc"" />
               </subgroup>
               <subgroup hint-textstacking=""top"" hint-weight=""35"">
                  $ToastBody
               </subgroup>
            </group>";

        private const string TextTemplate = "<text>$TextContent</text>";
        /// <summary>
        /// Body and footer text on the newer layout; $TextStyle and $Alignment are filled by the
        /// local helpers in CreateSpecialToast, while the plain TextTemplate has neither
        /// placeholder.
        /// </summary>
        private const string TextTemplateAnniversaryUpdate = "<text $TextStyle hint-wrap=\"true\" hint-align=\"$Alignment\">$TextContent</text>";

        private const string ComponentTextTemplate = "<text>$Component</text>";

        /// <summary>
        /// One action element per button; $Placement becomes the context-menu attribute or nothing.
        /// </summary>
        private const string ActionTemplate = @"<action
   content=""$ActionTitle""
   arguments=""$Action"" $Placement />";

        private const string ContextMenuPlacementTemplate = @"placement=""contextMenu""";

        /// <summary>
        /// Rejects a null or whitespace application id, then creates the notifier at once; a
        /// creation failure is only traced, and sending retries later.
        /// </summary>
        public Win10ToastFactory(string applicationId)
        {
            if (string.IsNullOrWhiteSpace(applicationId))
                throw new ArgumentException(nameof(applicationId));

            _applicationId = applicationId;

            ToastTracer.TraceInformation($"Create ToastFactory with appUserModelId = {applicationId}");
            GetToastNotifier();
        }

        /// <summary>
        /// Null captions or texts pass through as null and become empty strings in
        /// CreateSpecialToast; the group is always DefaultGroup.
        /// </summary>
        public ToastController ShowToast(DefaultWinAppToastDataBase toastData)
        {
            string finalXml = CreateSpecialToast(
                toastData.Caption?.ProvideConstantStringValue(),
                toastData.Description?.ProvideConstantStringValue(),
                toastData.LaunchUri,
                toastData.ImagePath,
                toastData.AttributionText?.ProvideConstantStringValue(),
                toastData.Buttons,
                toastData.AdditionalText?.ProvideConstantStringValue(),
                toastData.Component?.ProvideConstantStringValue(),
                toastData.LocalizationInfo);

            // Returns null when no notifier can be created, so callers must handle a missing
            // controller.
            return SendToast(finalXml, toastData.Tag, DefaultGroup, toastData.SuppressPopup, toastData.ExpirationTime);
        }

        /// <summary>
        /// Removes the toast only after checking it appears in the history for this application id;
        /// the exact, case-sensitive comparison means a tag not found is only traced.
        /// </summary>
        public void RemoveToast(string tag)
        {
            ToastTracer.TraceDebug($"RemoveToast: Tag='{tag}'");

            // Blank tags are ignored, which covers toasts sent with an explicit expiration and no
            // tag.
            if (string.IsNullOrWhiteSpace(tag))
            {
                return;
            }

            if (_removeErrorCounter >= RemoveErrorCountBeforeStopTrying)
            {
                ToastTracer.TraceWarning(
                    $"Cannot remove toast Tag='{tag}'. That will not work until clear all notification in Windows Notification Center. (exceeded the threshold of errors ({_removeErrorCounter}))");
                return;
            }

            try
            {
                // Reading the history can throw; any exception here or in Remove is caught below
                // and counted.
                List<string> historyTags = GetToastTagsInActionCenter();
                IToastNotificationHistory history = GetToastNotificationHistory();

                ToastTracer.TraceInformation("Received toasts history with {0} toasts. Tags:{1}.", historyTags.Count, string.Join(",", historyTags));

                if (historyTags.Any(t => string.Equals(t, tag)))
                {
                    history.Remove(tag, DefaultGroup, _applicationId);
                }
                else
                {
                    ToastTracer.TraceWarning($"Try to remove not exist toast tag='{tag}'");
                }
            }
            catch (Exception)
            {
                // Counting instead of rethrowing keeps a failing history from breaking callers, at
                // the price of disabling removal from then on.
                _removeErrorCounter++;
                ToastTracer.TraceError($"Error getting toast history for applicationId {_applicationId}, Error counter = {_removeErrorCounter}");
            }
        }

        /// <summary>
        /// The old toast is removed before the new one is shown, so for a tag that exists in the
        /// history the two never appear together; if removal is disabled or fails, both stay.
        /// </summary>
        public ToastController UpdateToast(DefaultWinAppToastDataBase toastData)
        {
            RemoveToast(toastData.Tag);
            return ShowToast(toastData);
        }

        public List<string> GetToastTagsInActionCenter()
        {
            return GetToastNotificationHistory().GetHistoryTags(_applicationId).ToList();
        }

        public List<IToastNotification> GetToastsInActionCenter()
        {
            return GetToastNotificationHistory().GetHistory(_applicationId).ToList();
        }

        /// <summary>
        /// All instances read the same shared history object.
        /// </summary>
        private IToastNotificationHistory GetToastNotificationHistory()
        {
            return ToastNotificationHistoryWrapper.Instance.Value;
        }

        /// <summary>
        /// Returns the filled toast XML. User text is passed through SecurityElement.Escape so
        /// characters such as &lt; or &amp; cannot break the XML.
        /// </summary>
        private static string CreateSpecialToast(string header, string body, string launchUri, string imgSource, string attributionText,
            IList<Win10ToastButton> buttons, string additionalText, string component, LocalizationCultureInfo cultureInfo,
            bool useClassicTemplate = false)
        {
            // Nulls become empty strings so Replace and Escape work and the optional sections see
            // "no content".
            header = header ?? string.Empty;
            body = body ?? string.Empty;
            launchUri = launchUri ?? string.Empty;
            imgSource = imgSource ?? string.Empty;
            additionalText = additionalText ?? string.Empty;
            component = component ?? string.Empty;

            // Order matters: the inner template goes in first so its placeholders exist before
            // they are filled. Empty body, additional text or component removes its placeholder;
            // null or empty buttons leave an empty actions element. A missing attribution becomes
            // a single space.
            StringBuilder resultXmlBuilder = new StringBuilder(SpecialToastTemplate
                .Replace("$ToastTemplate",
                    UseAnniversaryToastTemplate(useClassicTemplate)
                        ? AnniversaryUpdateTemplate
                        : ClassicToastTemplate
                )
                .Replace("$ImgSrc", SecurityElement.Escape(imgSource))
                .Replace("$LaunchUri", SecurityElement.Escape(launchUri))
                .Replace("$HeaderText", SecurityElement.Escape(header))
                .Replace("$HeaderMaxLines",header.Length < HeaderLengthThreshold ? "2" : "4")
                .Replace("$AttributionText", SecurityElement.Escape(attributionText ?? " ")))
                .GetOptionalToastReplacement("$ToastBody", () => !String.IsNullOrEmpty(body), () => GetTextTemplate(body, cultureInfo))
                .GetOptionalToastReplacement("$ToastActions", () => buttons?.Any() == true, () =>
                {
                    StringBuilder actionXmlBuilder = new StringBuilder();
                    foreach (Win10ToastButton button in buttons)
                    {
                        // $ActionTitle is replaced before $Action because "$Action" is a prefix of
                        // it; the reverse order would leave the title as the action text followed
                        // by "Title".
                        var thisActionTemplate = new StringBuilder(ActionTemplate)
                            .Replace("$ActionTitle", SecurityElement.Escape(button.Name.ProvideConstantStringValue()))
                            .Replace("$Action", SecurityElement.Escape(button.Action))
                            .Replace("$Placement", button.IsContextMenu? ContextMenuPlacementTemplate : string.Empty);
                        actionXmlBuilder.Append(thisActionTemplate);
                    }

                    return actionXmlBuilder.ToString();
                })
                .GetOptionalToastReplacement("$AdditionalText", () => !String.IsNullOrEmpty(additionalText), () => GetTextFooterTemplate(additionalText, cultureInfo))
                .GetOptionalToastReplacement("$ComponentText", () => !String.IsNullOrEmpty(component), () =>
                {
                    StringBuilder toastHeaderXml = new StringBuilder(ComponentTextTemplate).Replace("$Component", SecurityElement.Escape(component));
                    return toastHeaderXml.ToString();
                });
                

            ToastTracer.TraceDebug("Toast xml: " + resultXmlBuilder);
            return resultXmlBuilder.ToString();

            // Picks the same layout as the outer template, so the styled template is used only
            // with the newer layout. Alignment is "Right" for right-to-left cultures, else "Left".
            StringBuilder CreateTextTemplate(string text, LocalizationCultureInfo localizationCulture)
            {
                return new StringBuilder(UseAnniversaryToastTemplate(useClassicTemplate) ? TextTemplateAnniversaryUpdate : TextTemplate)
                    .Replace("$TextContent", SecurityElement.Escape(text))
                    .Replace("$Alignment", localizationCulture.CultureInfo.TextInfo.IsRightToLeft ? "Right" : "Left");
            }

            // Body text uses the subtle style.
            string GetTextTemplate(string text, LocalizationCultureInfo localizationCulture)
            {
                return CreateTextTemplate(text, localizationCulture).Replace("$TextStyle", "hint-style=\"bodySubtle\"").ToString();
            }

            // Footer text has no style; its placeholder is replaced with nothing.
            string GetTextFooterTemplate(string text, LocalizationCultureInfo localizationCulture)
            {
                return CreateTextTemplate(text, localizationCulture).Replace("$TextStyle", string.Empty).ToString();
            }
        }

        /// <summary>
        /// Expiration MinValue or MaxValue means "no expiration": such toasts get a dismiss handler
        /// instead. A real expiration sets ExpirationTime and adds no handler.
        /// </summary>
        private ToastController SendToast(string toastXml, string tag, string group, bool isGhost, DateTimeOffset expirationTime)
        {
            var toastNotification = new ToastNotificationWrapper(toastXml);

            if ((expirationTime != DateTimeOffset.MinValue) && (expirationTime != DateTimeOffset.MaxValue))
            {
                toastNotification.ExpirationTime = expirationTime;
            }
            else
            {
                if (string.IsNullOrEmpty(tag))
                {
                    // A tag is needed so the dismiss handler can remove the toast; each untagged
                    // toast gets its own, of at most 16 characters as before Windows 10 1703.
                    tag = Guid.NewGuid().ToString("N").Substring(0, 16);
                }

                // Dismissing the toast removes it from the history by the tag captured here, which
                // may be the generated one.
                toastNotification.Dismissed += (sender, args) => { RemoveToast(tag); };
            }

            // An empty tag is left unset, possible only for toasts with a real expiration.
            if (!string.IsNullOrEmpty(tag))
            {
                toastNotification.Tag = tag;
            }

            if (!string.IsNullOrEmpty(group))
            {
                toastNotification.Group = group;
            }

            // When true, the toast goes to the Action Center without showing a popup.
            toastNotification.SuppressPopup = isGhost;

            IToastNotifier notifier = GetToastNotifier();

            if (notifier == null)
                return null;

            // The controller is created before Show so it wraps the same notification that is
            // displayed.
            var controller = new ToastController(notifier, toastNotification);
            ToastTracer.TraceInformation("Send toast to notifier");
            notifier.Show(toastNotification);
            return controller;
        }

        private IToastNotifier GetToastNotifier()
        {
            try
            {
                // Caches only on success; an exception leaves the field null, so the next call
                // tries to create the notifier again.
                return _toastNotifier ?? (_toastNotifier = new CoreToastNotifier(_applicationId));
            }
            catch (Exception)
            {
                // Returning null makes SendToast skip showing the toast and return null.
                ToastTracer.TraceError("Cannot create ToastNotifier, for applicationId = '{0}'", _applicationId);
                return null;
            }
        }
    }
}
