/*
 * Turns different kinds of edits into the function form that EkaSettingsChangeRequest stores, so
 * each can join its chain. The typed-settings overload reads one section of a task configuration,
 * passes it through the caller's function and writes the result back. The credentials overload
 * captures an option and applies it whenever the chain runs. Each wrapper returns the
 * configuration so that the next change receives it.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using Eka = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Extensions;

namespace NorveVia.UI.Platform.Services.Settings.TaskManager2.ChangeRequest
{
    public static class EkaSettingsChangeRequestExtensions
    {
        public static void Add<TSetting>(this EkaSettingsChangeRequest<TSetting> changeRequest, System.Action<TSetting> changeAction)
        {
            Guard.ArgumentIsNotNull(changeRequest);
            Guard.ArgumentIsNotNull(changeAction);

            changeRequest.Add(setting =>
            {
                changeAction.Invoke(setting);

                return setting;
            });
        }

        public static void Add<TSetting>(this EkaSettingsChangeRequest<Eka.TaskConfiguration> changeRequest, System.Func<TSetting, TSetting> changeFunc)
            where TSetting : EkaStruct
        {
            Guard.ArgumentIsNotNull(changeRequest);
            Guard.ArgumentIsNotNull(changeFunc);

            changeRequest.Add(configuration =>
            {
                // The section is picked by the type argument, so every call with the same TSetting
                // touches the same part of the configuration.
                var settings = configuration.GetSettings<TSetting>();
                settings = changeFunc(settings);

                // The value returned by changeFunc, not the one read, is stored, so a function
                // that builds a new instance still takes effect.
                configuration.SetSettings(settings);

                return configuration;
            });
        }

        public static void Add(this EkaSettingsChangeRequest<Eka.TaskConfiguration> changeRequest, Option<Eka.Credentials> newCredentials)
        {
            Guard.ArgumentIsNotNull(changeRequest);
            Guard.ArgumentIsNotNull(newCredentials);

            changeRequest.Add(configuration =>
            {
                // The option is taken as it was when Add ran and is passed again on every Apply.
                configuration.UpdateCredentials(newCredentials);

                return configuration;
            });
        }
    }
}
