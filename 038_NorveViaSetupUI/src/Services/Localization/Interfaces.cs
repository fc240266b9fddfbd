/*
 * Localization contracts: language queries identical to those on IBackendSupport, a factory for
 * LocalizationParameters, and a provider of resource paths.
 */
using System.Collections.Generic;
using NorveVia.UI.Framework.UiKit.Localization;

namespace NorveVia.Setup.UI.Services.Localization
{
    public interface ILocalizationInfoProvider
    {
        string GetLangName();
        string GetFullLangName(string shortLangName);
        void SetLangName(string name);
        string[] GetLangList();
        bool IsGdpr();
        bool IsMui();
    }

    internal interface ILocalizationParametersFactory
    {
        /// <summary>
        /// Internal, so only this assembly can build parameters from a culture string and a
        /// release-mode flag.
        /// </summary>
        LocalizationParameters MakeParameters(string culture, bool isReleaseMode);
    }

    public interface IOverriddenResourcesPathProvider
    {
        ICollection<string> GetPaths(string resourcesPath);
    }
}
