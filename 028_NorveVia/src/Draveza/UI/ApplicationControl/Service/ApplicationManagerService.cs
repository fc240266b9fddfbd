/*
 * Application manager operations that each open their own isolated session, change one
 * application, and dispose the session when the using block ends. SetApplicationRestriction maps a
 * restriction group to a group id and moves the application into that group; MoveApplications
 * saves the session on success. ResetApplicationSettings clears an application's settings, then
 * rewrites the exclusions from the trusted applications settings with that application left out,
 * and then saves. No session is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.ApplicationControl.ViewModel;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;
using NorveVia.Kis.UI.Services.Settings.TrustedApplications;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.ApplicationControl.Service;

public sealed class ApplicationManagerService
{
    /// <summary>
    /// Taken once from the settings manager in the constructor, then read on each reset.
    /// </summary>
    private readonly TrustedApplicationsSettings _trustedApplicationsSettings;
    private readonly IApplicationControlSessionFactory _sessionFactory;
    private static readonly ComponentTracer Tracer = ComponentTracer.Get("ApplicationManager");

    public ApplicationManagerService(
        IPlatformSettingsManager settingsManager,
        IApplicationControlSessionFactory sessionFactory)
    {
        Guard.ArgumentIsNotNull(settingsManager);
        Guard.ArgumentIsNotNull(sessionFactory);
        _trustedApplicationsSettings = settingsManager.TrustedApplicationsSettings;
        _sessionFactory = sessionFactory;
    }

    public bool SetApplicationRestriction(ulong applicationId, RestrictionGroup restrictionGroup)
    {
        // The session is disposed when the block ends, whether the move succeeds or fails.
        using (var session = _sessionFactory.CreateIsolatedSession(new DummyCallback()))
        {
            if (!session.MoveApplications(
                new List<Tuple<ulong, ulong>>
                {
                    Tuple.Create((ulong)ConvertRestrictionGroupToGroupId(restrictionGroup), applicationId)
                }))
            {
                Tracer.TraceWarning("Set application group failed");
                return false;
            }
        }
        
        return true;
    }
    public void ResetApplicationSettings(ulong applicationId)
    {
        using (var session = _sessionFactory.CreateIsolatedSession(new DummyCallback()))
        {
            // This calls the session method that takes a ulong directly. Its result code, and the
            // save result below, are not checked.
            session.ResetApplicationSettings(applicationId);
            // Every trusted application except the reset one is kept. The exclusion list written
            // back therefore no longer includes this application.
            var exclusions = _trustedApplicationsSettings.TrustedApplications
                .Where(app => app.Id != applicationId)
                .Select(app => app.ToApplicationExclusions())
                .ToList();
            session.SetApplicationsExclusions(exclusions);
            session.TrySaveChanges();
        }
    }

    private uint ConvertRestrictionGroupToGroupId(RestrictionGroup restrictionGroup)
    {
        // An enum value outside the five listed cases throws UnexpectedValueException. That
        // happens inside the using block, so the session is still disposed.
        return restrictionGroup switch
        {
            RestrictionGroup.High => HipsConstants.KLHiRestrictedGroupId,
            RestrictionGroup.Low => HipsConstants.KLLowRestrictedGroupId,
            RestrictionGroup.Trusted => HipsConstants.KLTrustedGroupId,
            RestrictionGroup.Untrusted => HipsConstants.KLUntrustedGroupId,
            RestrictionGroup.Default => HipsConstants.DefaultApplicationGroupId,
            _ => throw new UnexpectedValueException(restrictionGroup)
        };
    }
}
