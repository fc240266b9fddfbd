/*
 * Answers named parameter lookups with values taken from the restore tool environment, the
 * localization culture tail, a fixed application type and the executing assembly's version.
 * ResolveParameter always returns sOk and gives an empty string for unknown keys.
 * ResolveUrlParameter refuses every key with an error code.
 */
using System;
using System.Reflection;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Pure.RestoreTool.Environment
{
    public sealed partial class ParamResolver : IParamResolver
    {
        private readonly RestoreToolEnvironment _environment;

        public ParamResolver(RestoreToolEnvironment environment)
        {
            _environment = Guard.EnsureArgumentIsNotNull(environment);
        }

        public ResultCode ResolveParameter(string key, ref string value)
        {
            // Null, empty or whitespace keys are rejected before the switch; after that, keys must
            // match exactly, including case.
            Guard.ArgumentIsNotNullOrWhiteSpace(key);
            switch (key)
            {
                case "Localization":
                    value = _environment.Localization;
                    break;

                case "RebrandingCode":
                    value = LocalizationPropertiesManager.CustomCultureTail;
                    break;

                case "ApplicationType":
                    value = "restoretool_win";
                    break;

                case "ApplicationVersion":
                    value = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    break;

                default:
                    // Unknown keys still report success, so callers get an empty value rather than
                    // an error.
                    value = string.Empty;
                    break;
            }

            return ResultCode.sOk;
        }

        public ResultCode ResolveUrlParameter(string key, ref string value)
        {
            // Returns this code for every key and leaves value untouched.
            return ResultCode.COMPONENT_OBJECT_COLLECTION_ERROR;
        }

        #region IDisposable methods

        /// <summary>
        /// Holds nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
