/*
 * Finds the registration HTML page to show. It asks the native provider for a path, uses it as is
 * when it names a file, and when it names a directory picks a file inside it by product edition
 * and Russian region. Every failure is logged as a warning and returns an empty string rather than
 * throwing.
 */
using NorveVia.Kart.UI.Services.ProductEdition;
using NorveVia.Kart.UI.Extensions;
using NorveVia.Kart.UI.Tracing;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using System;
using System.IO;

namespace NorveVia.Kart.UI.Registration.Services
{
    public sealed class RegistrationPagePath : BaseLogic, IRegistrationPagePath
    {
        private readonly IRegistrationPagePathProvider _registrationPagePathProvider;
        private readonly bool _isHomeEdition;

        public RegistrationPagePath(IRegistrationPagePathProvider registrationPagePathProvider, IProductEdition productEdition) : base(TraceComponents.Registration)
        {
            _registrationPagePathProvider = Guard.EnsureArgumentIsNotNull(registrationPagePathProvider);
            // The edition is read once, here, so every later GetPath call uses the same
            // home-edition choice.
            _isHomeEdition = Guard.EnsureArgumentIsNotNull(productEdition).ProductEdition == ProductEdition.Home;
        }

        public string GetPath()
        {
            ResultCode errorCode = _registrationPagePathProvider.GetRegistrationPagePath(out var path);
            // On any code other than sOk, the out path is ignored.
            if (errorCode != ResultCode.sOk)
            {
                Tracer.TraceWarning($"'{nameof(IRegistrationPagePathProvider.GetRegistrationPagePath)}' failed with error: [{errorCode}]");
                return String.Empty;
            }

            Tracer.TraceInformation($"Service returned registration page path: [{path}]");

            // An existing file is returned whatever its name, with no edition or region choice.
            if (File.Exists(path))
            {
                return path;
            }
            if (Directory.Exists(path))
            {
                // Region decides when it is non-empty; otherwise Language is checked.
                var isRuRegion = LocalizationPropertiesManager.LocalizationInfo.Region.IsNotNullOrEmpty() ? LocalizationPropertiesManager.LocalizationInfo.Region.IsRuRegion() : LocalizationPropertiesManager.LocalizationInfo.Language.IsRuRegion();

                // For example, a home edition with a non-Russian region gives
                // registration_en_home.html.
                var fileName =
                    _isHomeEdition
                    ? isRuRegion
                        ? "registration_home.html"
                        : "registration_en_home.html"
                    : isRuRegion
                        ? "registration.html"
                        : "registration_en.html";
                var file = Path.Combine(path, fileName);

                if (File.Exists(file))
                {
                    Tracer.TraceInformation($"Using registration page: [{file}]");
                    return file;
                }
                
                Tracer.TraceWarning($"Registration HTML file not found: [{file}]");
                // The directory exists but holds no matching file, and no other file name is
                // tried.
                return String.Empty;
            }

            Tracer.TraceWarning($"Registration page path does not exist: [{path}]");
            return String.Empty;
        }
    }
}
