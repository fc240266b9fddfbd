/*
 * Collects a list of setting changes and replays them, in the order they were added, over a
 * settings value passed to Apply. Both Add overloads store a function, and the in-place overload
 * wraps its action so that it returns the same object it edited. Apply copies the list under the
 * lock and then runs the chain outside it, feeding each result into the next change.
 */
using System.Linq;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Services.Settings.TaskManager2.ChangeRequest
{
    public class EkaSettingsChangeRequest<TSetting> : IConfigurationChangeRequest<TSetting>
    {
        public void Add(System.Func<TSetting, TSetting> changeFunc)
        {
            Guard.ArgumentIsNotNull(changeFunc);

            lock (_changeSettingsFuncCollection)
            {
                _changeSettingsFuncCollection.Add(changeFunc);
            }
        }

        /// <summary>
        /// A change that edits the settings in place; the edited settings go on to the next change.
        /// </summary>
        public void Add(System.Action<TSetting> change)
        {
            Guard.ArgumentIsNotNull(change);
            Add(setting =>
            {
                change(setting);
                return setting;
            });
        }

        public TSetting Apply(TSetting setting)
        {
            Guard.Argument(setting != null, "applying setting is null");

            System.Func<TSetting, TSetting>[] changeFuncCollection;

            lock (_changeSettingsFuncCollection)
            {
                // With nothing queued, the same reference that was passed in comes back untouched.
                if (_changeSettingsFuncCollection.Count == 0)
                {
                    return setting;
                }

                // Changes added after this copy are not applied in this call; the list is never
                // cleared, so each later Apply replays every change again.
                changeFuncCollection = _changeSettingsFuncCollection.ToArray();
            }

            // With changes f then g queued, this returns g(f(setting)).
            return changeFuncCollection.Aggregate(setting, (current, func) => func(current));
        }

        private readonly System.Collections.Generic.List<System.Func<TSetting, TSetting>> _changeSettingsFuncCollection = new System.Collections.Generic.List<System.Func<TSetting, TSetting>>();
    }
}
