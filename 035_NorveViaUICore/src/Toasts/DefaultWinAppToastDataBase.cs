/*
 * Builds the XML payload of a Windows toast from localized texts, an image, a launch URI and
 * optional buttons. GetToastPayload resolves each LocExtension to a string and passes it to
 * CreateSpecialToast. That method fills the outer toast template, picks an inner layout by
 * operating system version, then fills or removes each optional placeholder in turn. Every
 * inserted text is XML-escaped with SecurityElement.Escape before substitution, and body and
 * additional text are aligned by the display culture's reading direction.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.SystemInfo;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;

namespace NorveVia.UI.Core.Toasts
{
    public abstract class DefaultWinAppToastDataBase : XmlPayloadToastDataBase
    {
        /// <summary>
        /// Headers shorter than this get a two-line limit and longer ones four: a 30-character
        /// header gives hint-maxLines 2, and a 45-character one gives 4.
        /// </summary>
        private const int HeaderLengthThreshold = 45;

        /// <summary>
        /// Outer document. $ToastTemplate is replaced first by one of the inner layouts, so the
        /// placeholders inside that layout exist before they are filled.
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

        /// <summary>
        /// Layout used when UseClassicTemplate returns false: plain text lines with the logo
        /// override image.
        /// </summary>
        private const string ClassicToastTemplate = @"            <text hint-maxLines=""$HeaderMaxLines"">$HeaderText</text>
            $ComponentText
            $ToastBody
            $AdditionalText
            <image placement=""AppLogoOverride"" src=""$ImgSrc"" />
            <text placement=""attribution"">$AttributionText</text>
";

        /// <summary>
        /// Layout used when UseClassicTemplate returns true; the body sits in a top-stacked group
        /// subgroup.
        /// </summary>
        private const string AnniversaryUpdateTemplate = @"            <text hint-maxLines=""$HeaderMaxLines"">$HeaderText</text>
            <image placement=""AppLogoOverride"" src=""$ImgSrc"" />
            $ComponentText
            $AdditionalText
            <group>
               <subgroup hint-textstacking=""top"">
                  $ToastBody
               </subgroup>
            </group>
            <text placement=""attribution"">$AttributionText</text>
";

        private const string AlternativeAnniversaryUpdateTemplate = @"            <text>$HeaderText</text>
            <group>
               <subgroup hint-textstacking=""top"" hint-weight=""10"">
                  <image hint-align=""left"" src=""$ImgSrc"" />
               </subgroup>
               <subgroup hint-textstacking=""top"" hint-weight=""35"">
                  $ToastBody
               </subgroup>
            </group>
";

        private const string TextTemplate = @"<text>$TextContent</text>
";

        /// <summary>
        /// Text element for the anniversary layout, with $TextStyle and $Alignment filled per text;
        /// the plain TextTemplate has neither, so those replacements do nothing there.
        /// </summary>
        private const string TextTemplateAnniversaryUpdate = @"<text $TextStyle hint-wrap=""true"" hint-align=""$Alignment"">$TextContent</text>
";

        private const string ComponentTextTemplate = @"<text>$Component</text>
";

        /// <summary>
        /// $Placement becomes either the context-menu attribute or nothing.
        /// </summary>
        private const string ActionTemplate = @"<action content=""$ActionTitle"" arguments=""$Action"" $Placement />
";
        private const string ContextMenuPlacementTemplate = @"placement=""contextMenu""";

        protected DefaultWinAppToastDataBase(LocExtension caption, LocExtension description, string launchUri)
        {
            // Either caption or description may be null, but not both, and launchUri must be
            // non-empty.
            Guard.Assert(caption != null || description != null);

            Guard.ArgumentIsNotNullOrEmpty(launchUri);

            this.Caption = caption;
            this.Description = description;
            this.LaunchUri = launchUri;
        }

        protected DefaultWinAppToastDataBase(LocExtension caption, LocExtension description, string launchUri, string statId) :
            this(caption, description, launchUri)
        {
            Guard.ArgumentIsNotNullOrEmpty(statId);

            this.StatId = statId;
        }

        /// <summary>
        /// Component must be non-null here. The other overloads leave Component null, and StatId
        /// stays null unless the statId overload is used.
        /// </summary>
        protected DefaultWinAppToastDataBase(LocExtension caption, LocExtension component, LocExtension description, string launchUri) :
            this(caption, description, launchUri)
        {
            Guard.Assert(component != null);

            this.Component = component;
        }

        /// <summary>
        /// Read on every access, so each payload uses the display culture current when it is built.
        /// </summary>
        public LocalizationCultureInfo LocalizationInfo => LocalizationManager.DisplayCulture;

        public LocExtension Caption { get; }

        public LocExtension Component { get; }

        public LocExtension Description { get; }

        public LocExtension AttributionText { get; set; }

        public string ImagePath { get; set; }

        public string LaunchUri { get; set; }

        public IList<Win10ToastButton> Buttons { get; set; }

        public LocExtension AdditionalText { get; set; }

        public string StatId { get; }

        public override string GetToastPayload()
        {
            // No useClassicTemplate argument is passed, so the layout choice here depends only on
            // the operating system check; a null LocExtension yields a null string, which later
            // becomes empty text.
            return CreateSpecialToast(Caption?.ProvideConstantStringValue(), Description?.ProvideConstantStringValue(), LaunchUri,
                ImagePath, AttributionText?.ProvideConstantStringValue(), Buttons, AdditionalText?.ProvideConstantStringValue(),
                Component?.ProvideConstantStringValue(), LocalizationInfo);
        }

        private static string CreateSpecialToast(string header, string body, string launchUri, string imgSource, string attributionText,
            IList<Win10ToastButton> buttons, string additionalText, string component, LocalizationCultureInfo cultureInfo, bool useClassicTemplate = false)
        {
            // Nulls become empty strings so that Replace and Escape receive real text;
            // attributionText stays nullable and is handled in the substitution below.
            header = header ?? string.Empty;
            body = body ?? string.Empty;
            launchUri = launchUri ?? string.Empty;
            imgSource = imgSource ?? string.Empty;
            additionalText = additionalText ?? string.Empty;
            component = component ?? string.Empty;

            // The chosen inner layout is inserted first so its placeholders exist before being
            // filled; then the fixed fields are substituted and each optional block is filled or
            // removed. A null attribution becomes a single space, so its element is always
            // present. An empty imgSource still emits the image element with an empty src. An
            // empty body removes $ToastBody rather than writing an empty text element.
            return new StringBuilder(
                    SpecialToastTemplate.Replace(
                        "$ToastTemplate",
                        UseClassicTemplate(useClassicTemplate) ? AnniversaryUpdateTemplate : ClassicToastTemplate)
                        .Replace("$ImgSrc", SecurityElement.Escape(imgSource))
                        .Replace("$LaunchUri", SecurityElement.Escape(launchUri))
                        .Replace("$HeaderText", SecurityElement.Escape(header))
                        .Replace("$HeaderMaxLines", header.Length < HeaderLengthThreshold ? "2" : "4")
                        .Replace("$AttributionText", SecurityElement.Escape(attributionText ?? " ")))
                .GetOptionalToastReplacement("$ToastBody", () => !string.IsNullOrEmpty(body), () => CreateDefaultTextTemplate(body, cultureInfo, useClassicTemplate))
                .GetOptionalToastReplacement("$ToastActions", () => buttons?.Any() == true,
                    () =>
                    {
                        // Runs only when buttons has at least one entry; otherwise $ToastActions
                        // is removed and the actions element is left empty.
                        var actionContent = new StringBuilder();
                        foreach (var button in buttons)
                        {
                            // $ActionTitle is replaced before $Action because $Action is a prefix
                            // of it; in the other order the title placeholder would become the
                            // arguments text followed by Title.
                            var action = new StringBuilder(ActionTemplate)
                                .Replace("$ActionTitle", SecurityElement.Escape(button.Name.ProvideConstantStringValue()))
                                .Replace("$Action", SecurityElement.Escape(button.Action))
                                .Replace("$Placement", button.IsContextMenu ? ContextMenuPlacementTemplate : string.Empty);
                            actionContent.Append(action);
                        }

                        return actionContent.ToString();
                    })
                .GetOptionalToastReplacement("$AdditionalText", () => !string.IsNullOrEmpty(additionalText), () => CreateAdditionalTextTemplate(additionalText, cultureInfo, useClassicTemplate))
                .GetOptionalToastReplacement("$ComponentText", () => !string.IsNullOrEmpty(component), () =>
                {
                    // A non-empty component becomes a plain text element; when it is empty,
                    // $ComponentText is removed.
                    var resultComponent = new StringBuilder(ComponentTextTemplate)
                        .Replace("$Component", SecurityElement.Escape(component));
                    return resultComponent.ToString();
                })
                .ToString();
        }

        /// <summary>
        /// Returns true, selecting the anniversary layouts, only when the flag is false and the
        /// system is Windows 10 RS1 or later; passing true forces the plain layouts.
        /// </summary>
        internal static bool UseClassicTemplate(bool useClassicTemplate)
        {
            return !useClassicTemplate && OperatingSystemInfo.IsWin10Rs1OrHigher;
        }

        private static StringBuilder PrepareTextTemplate(string text, LocalizationCultureInfo localizationCulture, bool useClassicTemplate)
        {
            // Alignment is Right for right-to-left display cultures such as Arabic and Left
            // otherwise.
            var result = new StringBuilder(UseClassicTemplate(useClassicTemplate) ? TextTemplateAnniversaryUpdate : TextTemplate)
                .Replace("$TextContent", SecurityElement.Escape(text))
                .Replace("$Alignment", localizationCulture.CultureInfo.TextInfo.IsRightToLeft ? "Right" : "Left");

            return result;
        }

        private static string CreateDefaultTextTemplate(string body, LocalizationCultureInfo localizationCulture, bool useClassicTemplate)
        {
            // Body text gets the subtle body style; the plain template has no $TextStyle, so there
            // the style is dropped.
            var result = PrepareTextTemplate(body, localizationCulture, useClassicTemplate).Replace("$TextStyle", @"hint-style=""bodySubtle""");

            return result.ToString();
        }

        private static string CreateAdditionalTextTemplate(string additionalText, LocalizationCultureInfo localizationCulture, bool useClassicTemplate)
        {
            // Additional text keeps the default style, so the placeholder is simply removed.
            var result = PrepareTextTemplate(additionalText, localizationCulture, useClassicTemplate).Replace("$TextStyle", string.Empty);

            return result.ToString();
        }
    }
}
