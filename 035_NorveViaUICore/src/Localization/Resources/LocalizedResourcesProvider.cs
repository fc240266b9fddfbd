/*
 * Serves localized strings, images, files and XAML resources by resolving the localizer registered
 * for a scope through LocalizationManager and forwarding each request to it. The string overloads
 * differ only in how they build the StringParamResolver from the caller's parameters: a dictionary
 * of lazy values, a lookup function, one name and value pair, a value factory, a plain dictionary
 * or tuples. The plain-dictionary, tuple and factory overloads convert their input and call
 * another overload, so every string request ends in ICoreStringLocalizer.GetString or ContainsKey.
 * No localizer is cached here; each call resolves it again from the scope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.Localization.Localizers;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Files;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Images;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Xaml;
using AppStrings = NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings.StringResolver; 
using System.Windows;
using System.IO;
using System.Text;
using System.Windows.Media.Imaging;
using System.Windows.Media;

namespace NorveVia.UI.Core.Localization.Resources
{
    public static class LocalizedResourcesProvider
    {
        /// <summary>
        /// A key with no scope is looked up in the common scope, as the markup extensions do.
        /// </summary>
        public static string GetResourceString(string resourceKey) => GetResourceString(resourceKey, NorveVia.UI.Framework.UiKit.Localization.Localizer.ScopeMetainfo.CommonScope);

        public static string GetResourceString(string resourceKey, string scope, bool supportSubscriptionTerm = false)
        {
            // A lookup without parameters uses the shared empty resolver, and no output parameters
            // are collected.
            return GetStringLocalizer(scope).GetString(
                resourceKey: resourceKey,
                supportSubscriptionTerm: supportSubscriptionTerm,
                paramResolver: StringParamResolver.Empty,
                outParams: null);
        }

        /// <summary>
        /// With <paramref name="suppressMissingResourceTrace"/> set, a key the scope lacks gives the key
        /// itself without going to the exception policy.
        /// </summary>
        public static string GetResourceString(string resourceKey, string scope, bool suppressMissingResourceTrace, bool supportSubscriptionTerm = false)
        {
            // The key is checked first so that a missing key never reaches GetString; for example,
            // key "Title" absent from scope "Dialog" returns "Title" unchanged.
            if (suppressMissingResourceTrace && !ContainsKey(resourceKey, scope, supportSubscriptionTerm))
            {
                return resourceKey;
            }

            // With three arguments, C# picks the overload that needs no omitted optional
            // parameter, so this binds to the (key, scope, supportSubscriptionTerm) overload and
            // does not recurse. Callers passing a single bool after the scope get that overload
            // too, not this one.
            return GetResourceString(resourceKey, scope, supportSubscriptionTerm);
        }

        public static string GetResourceStringWithParam(string resourceKey, string scope, IDictionary<string, Lazy<object>> parameters, bool supportSubscriptionTerm = false)
        {
            return GetStringLocalizer(scope).GetString(
                resourceKey: resourceKey,
                supportSubscriptionTerm: supportSubscriptionTerm,
                paramResolver: new StringParamResolver(parameters),
                outParams: null);
        }


        /// <summary>
        /// The resolver is built from a name-to-value function instead of a dictionary.
        /// </summary>
        public static string GetResourceStringWithParam(string resourceKey
           , string scope
           , Func<string, object> parameters
           , bool supportSubscriptionTerm = false)
        {
            return GetStringLocalizer(scope).GetString(
                resourceKey: resourceKey,
                supportSubscriptionTerm: supportSubscriptionTerm,
                paramResolver: new StringParamResolver(parameters),
                outParams: null);
        }

        public static string GetResourceStringWithParam(string resourceKey
            , string scope
            , string paramName
            , string paramValue
            , bool supportSubscriptionTerm = false)
        {
            // Only this overload and the generic one below check their arguments here; the others
            // pass keys, scopes and parameters to the localizer unchecked. An empty paramValue is
            // allowed, only null is rejected.
            Guard.ArgumentIsNotNullOrWhiteSpace(resourceKey, "resourceKey must not be null or white space");
            Guard.ArgumentIsNotNullOrWhiteSpace(scope, "scope must not be null or white space");
            Guard.ArgumentIsNotNullOrWhiteSpace(paramName, "paramName must not be null or white space");
            Guard.ArgumentIsNotNull(paramValue);

            return GetStringLocalizer(scope).GetString(
                resourceKey: resourceKey,
                supportSubscriptionTerm: supportSubscriptionTerm,
                paramResolver: new StringParamResolver(paramName, paramValue),
                outParams: null);
        }

        public static string GetResourceStringWithParam<TParamValue>(string resourceKey
            , string scope
            , string paramName
            , Func<TParamValue> getParamValue
            , bool supportSubscriptionTerm = false)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(resourceKey, "resourceKey must not be null or white space");
            Guard.ArgumentIsNotNullOrWhiteSpace(scope, "scope must not be null or white space");
            Guard.ArgumentIsNotNullOrWhiteSpace(paramName, "paramName must not be null or white space");
            Guard.ArgumentIsNotNull(getParamValue);

            // The factory runs once, at call time, and its result is checked separately because
            // the guard above only covers the delegate.
            var paramValue = getParamValue();
            Guard.IsNotNull(paramValue, $"GetResourceStringWithParam(key={resourceKey}, scope={scope}, paramName={paramName}, paramValue=null) failed");

            // Non-string values are formatted with the localization culture rather than the thread
            // culture, so 1234.5 becomes "1234,5" under a culture using a comma decimal separator.
            string stringParameter = paramValue is string value ? value : string.Format(LocalizationPropertiesManager.CultureInfo, "{0}", paramValue);
            return GetResourceStringWithParam(resourceKey, scope, paramName, stringParameter, supportSubscriptionTerm);
        }

        public static string GetResourceStringWithParam(string resourceKey
            , string scope
            , IDictionary<string, object> paramNameParamValue
            , bool supportSubscriptionTerm = false)
        {
            // Each value is wrapped in a Lazy that returns the value already held, which lets this
            // overload reuse the lazy-dictionary overload. A Dictionary of Lazy values is not an
            // IDictionary of object, so this call cannot bind back to itself.
            return GetResourceStringWithParam(
                resourceKey, scope, paramNameParamValue.ToDictionary(x => x.Key, x => new Lazy<object>(() => x.Value)), supportSubscriptionTerm);
        }

        public static string GetResourceStringWithParam(string key, string scope, params (string, object)[] parameters)
        {
            // ToDictionary throws on a repeated or null parameter name. This overload has no
            // supportSubscriptionTerm argument, so the term support stays at its default of false.
            return GetResourceStringWithParam(key, scope, parameters.ToDictionary(x => x.Item1, x => new Lazy<object>(() => x.Item2)));
        }

        /// <summary>
        /// Resolves placeholders in text supplied by the caller, without looking up any scope,
        /// using the localization culture.
        /// </summary>
        public static string LocalizeString(string template, IStringParamResolver paramResolver)
            => AppStrings.Resolve(template, template, paramResolver.Resolve, LocalizationPropertiesManager.CultureInfo);

        public static IList<string> GetResourceKeys(string scope, string startsWith)
        {

            Guard.ArgumentIsNotNullOrEmpty(scope);
            // startsWith may be empty, in which case every key of the scope is returned.
            Guard.ArgumentIsNotNull(startsWith);

            // The single-argument StartsWith compares using the current culture, not ordinally.
            return GetResourceKeys(scope).Where(key => key.StartsWith(startsWith)).ToList();
        }

        public static IList<string> GetResourceKeys(string scope)
        {
            return GetStringLocalizer(scope).GetKeys();
        }

        public static bool ContainsKey(string resourceKey, string scope, bool supportSubscriptionTerm = false)
        {
            return GetStringLocalizer(scope).ContainsKey(resourceKey, supportSubscriptionTerm);
        }


        public static BitmapImage GetImage(string resourceKey, string scope)
        {
            return GetImageLocalizer(scope).GetBitmapImage(resourceKey);
        }

        public static BitmapFrame GetImageBitmapFrame(string resourceKey, string scope)
        {
            return GetImageLocalizer(scope).GetBitmapFrame(resourceKey);
        }

        public static DrawingImage GetImageSvg(string resourceKey, string scope)
        {
            return GetImageLocalizer(scope).GetSvgImage(resourceKey);
        }

        public static Uri GetImageUri(string resourceKey, string scope)
        {
            return GetImageLocalizer(scope).GetUri(resourceKey);
        }

        public static Stream GetImageStream(string resourceKey, string scope)
        {
            return GetImageLocalizer(scope).GetStream(resourceKey);
        }


        // files loaders
        public static string GetFileText(string resourceKey, string scope, Encoding encoding)
        {
            return GetFileLocalizer(scope).GetText(resourceKey, encoding);
        }

        public static Uri GetFileUri(string resourceKey, string scope)
        {
            return GetFileLocalizer(scope).GetUri(resourceKey);
        }

        public static Stream GetFileStream(string resourceKey, string scope)
        {
            return GetFileLocalizer(scope).GetStream(resourceKey);
        }

        public static TResource GetXamlResource<TResource>(string resourceKey, string scope)
        {
            // Casting through object lets any TResource be requested; a mismatched type throws
            // InvalidCastException, and a null resource throws when TResource is a non-nullable
            // value type.
            return (TResource)(object)GetXamlLocalizer(scope).GetResource(resourceKey);
        }

        /// <summary>
        /// These helpers resolve the localizer anew on every call, so a change to the registration
        /// in LocalizationManager is seen by the next request.
        /// </summary>
        private static ICoreStringLocalizer GetStringLocalizer(string scope) => LocalizationManager.GetLocalizer<ICoreStringLocalizer>(scope);

        private static IImageLocalizer GetImageLocalizer(string scope) => LocalizationManager.GetLocalizer<IImageLocalizer>(scope);

        private static IFileLocalizer GetFileLocalizer(string scope) => LocalizationManager.GetLocalizer<IFileLocalizer>(scope);

        private static IXamlLocalizer GetXamlLocalizer(string scope) => LocalizationManager.GetLocalizer<IXamlLocalizer>(scope);

        /// <summary>
        /// The no-op initial handler keeps the delegate non-null, so the event can be invoked
        /// without a null check even when nothing has subscribed.
        /// </summary>
        public static event Action ResourcesInvalidationRequested = () => { };

    }
}
