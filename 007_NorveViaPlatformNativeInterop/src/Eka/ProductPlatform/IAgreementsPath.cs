/*
 * Declares native lookups of agreement document paths.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <remarks>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IAgreementsPath</c>.</para>
/// </remarks>
[Interface(Id = 1117660202)]
public interface IAgreementsPath : IUnknownInterface, IDisposable
{
    ResultCode GetAgreementPath(string type, out string path);

    /// <summary>
    /// Builds the path from the folder, localization, type, optional version and subpath. Unlike
    /// the other two lookups, it returns the string directly with no ResultCode.
    /// </summary>
    string GetAgreementPathForInstallation(string docFolder, string localization, string type, Option<string> version, string agreementSubpath);

    /// <summary>
    /// Like GetAgreementPath, but the agreement is chosen by an AgreementFilter instead of a type
    /// string.
    /// </summary>
    ResultCode GetAgreementPath2(AgreementFilter filter, out string path);
}
