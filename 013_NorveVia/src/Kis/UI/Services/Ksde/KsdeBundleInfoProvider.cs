/*
 * Wraps a native bundle-info interface to report whether KSDE is installed in the bundle, load its
 * EULA and KSN agreement texts, and record EULA acceptance. The installed check turns the native
 * result code into a bool and gates both acceptance and agreement loading. Loading first asks the
 * native layer for a path, then passes it through an Option pipeline that drops it when KSDE is
 * absent, the path is invalid or the file missing, or the text is blank. Failures are traced
 * rather than thrown, and exceptions while loading end in an empty Option.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Core;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services.Ksde;

using NorveVia.UI.Framework.Eka.Optional; // Option<T> also stands in NorveVia.UI.Core: this file means the native-layer one

public sealed class KsdeBundleInfoProvider {
    private static readonly ComponentTracer Trace = ComponentTracer.Get("VpnIntegration");

    private readonly IKsdeBundleInfo _ksdeBundleInfo;

    public KsdeBundleInfoProvider(IKsdeBundleInfo ksdeBundleInfo) {
        Guard.ArgumentIsNotNull(ksdeBundleInfo);

        _ksdeBundleInfo = ksdeBundleInfo;
    }

    public bool IsKsdeInstalledInBundle() {
        var result = _ksdeBundleInfo.IsKsdeInstalledInBundle();

        // Only sOk and KSDE_NOT_INSTALLED_RS are expected answers, and any other code is traced as
        // an error; currentValue is true only for sOk, so an error code also reports false.
        bool hasError = result != ResultCode.sOk && result != ResultCode.KSDE_NOT_INSTALLED_RS;
        bool currentValue = result == ResultCode.sOk;
        if (hasError) {
            Trace.TraceError($"IsKsdeInstalledInBundle check failed, result: {currentValue} (IKsdeBundleInfo returns 0x{(int)result:X8})");
        } else {
            Trace.TraceInformation($"IsKsdeInstalledInBundle check result: {currentValue} (IKsdeBundleInfo returns 0x{(int)result:X8})");
        }

        return currentValue;
    }

    public Option<string> GetKsdeAgreement() => TryLoadKsdeAgreementFromFile(GetKsdeAgreementPath(), "KSDE EULA");

    public Option<string> GetKsdeKsnAgreement() => TryLoadKsdeAgreementFromFile(GetKsdeKsnAgreementPath(), "KSDE KSN");

    public void AcceptKsdeEula(bool acceptKsn) {
        // When KSDE is absent, acceptance is skipped with only an error trace, and the caller gets
        // no signal because nothing is returned.
        if (!IsKsdeInstalledInBundle()) {
            Trace.TraceError("Cannot accept eula or ksn for ksde which not installed in bundle");
            return;
        }

        var result = _ksdeBundleInfo.AcceptKsdeEula(acceptKsn);
        if (result != ResultCode.sOk) {
            Trace.TraceError($"{nameof(AcceptKsdeEula)}(acceptKsn: {acceptKsn}) failed (IKsdeBundleInfo returns 0x{(int)result:X8})");
        } else {
            Trace.TraceInformation($"{nameof(AcceptKsdeEula)}(acceptKsn: {acceptKsn}) completed successfully");
        }
    }

    private Option<string> TryLoadKsdeAgreementFromFile(Option<string> argreementPath, string agreementType) {
        try {
            Trace.TraceInformation($"Try load {agreementType} agreement from \"{argreementPath.GetStringOrEmpty()}\"");
            // Each If step empties the Option when its predicate fails, so the file checks, the
            // read and the length trace run only for a path that passed every earlier step.
            return argreementPath

           // Check whether we need to LOAD the agreement
           .If(_ => IsKsdeInstalledInBundle())

           // Check whether the argreement should be considered valid
           .If(IsFileExists)

           // Try to load the argreement
           .Lift(LongPathFile.ReadAllText)

           // Check whether we've succeeded in loading the argreement
           .If(text => !string.IsNullOrWhiteSpace(text))

           // ... and trace a success message
           .Do(agreement => Trace.TraceInformation($"{agreementType} agreement is {agreement.Length} chars length"));
        } catch (Exception exception) {
            // Exceptions from the installed check, the file checks or the read are handed to
            // ExceptionPolicy; if it returns, the result is None.
            ExceptionPolicy.ProcessExceptionInService(exception, $"Load {agreementType} Agreement from (\"{argreementPath.GetStringOrEmpty()}\") is failed");
            return Option.None<string>();
        }
    }

    /// <summary>
    /// Validates the path's form before testing existence, and traces which of the two checks
    /// failed.
    /// </summary>
    private static bool IsFileExists(string path) {
        if (!LongPathFile.IsPathValid(path, LongPathValidationFlags.All)) {
            Trace.TraceError($"Invalid agreement file path: {path}");
            return false;
        }

        if (!LongPathFile.Exists(path)) {
            Trace.TraceError($"Agreement file not found: {path}");
            return false;
        }

        return true;
    }

    /// <summary>
    /// A non-sOk native result yields None without using path; on sOk the returned path is wrapped
    /// with Option.FromReference.
    /// </summary>
    private Option<string> GetKsdeAgreementPath() {
        var result = _ksdeBundleInfo.GetKsdeAgreementPath(out string path);

        if (result != ResultCode.sOk) {
            Trace.TraceError($"GetKsdeKSNAgreementPath failed with {result}");
            return Option<string>.None;
        }

        return Option.FromReference(path);
    }

    private Option<string> GetKsdeKsnAgreementPath() {
        var result = _ksdeBundleInfo.GetKsdeKSNAgreementPath(out string path);

        if (result != ResultCode.sOk) {
            Trace.TraceError($"GetKsdeKSNAgreementPath failed with {result}");
            return Option<string>.None;
        }

        return Option.FromReference(path);
    }
}
