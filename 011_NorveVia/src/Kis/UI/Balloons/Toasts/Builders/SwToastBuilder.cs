/*
 * Builds Windows 10 toast data for two system-watcher balloons: a processed-malware notice and a
 * screen-blocker-not-found notice. The malware toast names the application by the file name taken
 * from its path, falling back to the whole path when the path is not valid. It chooses title and
 * body keys by the processing result and the suspicious flag. Every toast built here navigates to
 * the web threats view when clicked.
 */
using NorveVia.Kis.UI.Toasts;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.SystemWatcher;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Toasts;
using NorveVia.UI.Platform.Toasts;
using NorveVia.Platform.UI.Toasts;
using NorveVia.Platform.UI.Toasts.Builders;

namespace NorveVia.Kis.UI.Balloons.Toasts.Builders
{
    public class SwToastBuilder : ToastBuilderBase
    {
        public static Win10ToastData CreateMalwareProcessedToast(MalwareProcessedBalloon malwareProcessedBalloon)
        {
            Guard.ArgumentIsNotNull(malwareProcessedBalloon);
            // The path must be non-blank before it is parsed; both guards run before any
            // localization.
            Guard.ArgumentIsNotNullOrWhiteSpace(malwareProcessedBalloon.ApplicationPath);

            var path = malwareProcessedBalloon.ApplicationPath;
            string fileName;
            // An invalid path is not parsed but shown whole after a warning trace, so the title
            // still names the application, just with its full path.
            if (LongPathFile.IsPathValid(path))
            {
                fileName = LongPathFile.GetFileName(path);
            }
            else
            {
                ToastTracer.TraceWarning("ApplicationPath is not valid " + path);
                fileName = path;
            }

            Win10ToastData data;
            switch (malwareProcessedBalloon.Result)
            {
                case MalwareProcessedResult.StartDenied:
                    // The body key depends only on IsSuspicious: suspicious detections use the
                    // suspicious body and all others the sure body; only the title carries
                    // AppName.
                    data = new Win10ToastData(GetLocalizedString("SwMalwareStartDenied_Title", parameters: new() { ["AppName"] = fileName }),
                                              GetLocalizedString((malwareProcessedBalloon.IsSuspicious)
                                                                     ? "SwMalware_Suspicious_Body"
                                                                     : "SwMalware_Sure_Body"), (ToastAction.NavigateToAbtWebThreats).ConvertToProtocolUri());
                    break;

                case MalwareProcessedResult.TerminateFailed:
                    // Built by the base helper from the SwMalwareTerminateFailed key prefix, with
                    // no body text.
                    data = CreateToastDataWithoutBody("SwMalwareTerminateFailed", ToastAction.NavigateToAbtWebThreats, new() { ["AppName"] = fileName });
                    break;

                case MalwareProcessedResult.Deleted:
                    data = new Win10ToastData(GetLocalizedString("SwMalwareDeleted_Title", parameters: new() { ["AppName"] = fileName }),
                                              GetLocalizedString((malwareProcessedBalloon.IsSuspicious)
                                                                     ? "SwMalware_Suspicious_Body"
                                                                     : "SwMalware_Sure_Body"), (ToastAction.NavigateToAbtWebThreats).ConvertToProtocolUri());
                    break;

                default:
                    // Any other result throws instead of producing a toast, so callers only get
                    // data for the three handled results.
                    throw new UnexpectedValueException(malwareProcessedBalloon.Result,
                                                       valueName: nameof(malwareProcessedBalloon.Result));
            }

            return data;
        }

        public static Win10ToastData CreateScreenBlockerNotFoundToast(ScreenBlockerNotFoundBalloon screenBlockerNotFoundBalloon)
        {
            // The null check is the only use of the balloon; the toast text and action are fixed.
            Guard.ArgumentIsNotNull(screenBlockerNotFoundBalloon);

            var data = new Win10ToastData(GetLocalizedString("SwScreenBlockerNotFound_Title"),
                                          GetLocalizedString("SwScreenBlockerNotFound_Body"),
                                          (ToastAction.NavigateToAbtWebThreats).ConvertToProtocolUri());

            return data;
        }
    }
}
