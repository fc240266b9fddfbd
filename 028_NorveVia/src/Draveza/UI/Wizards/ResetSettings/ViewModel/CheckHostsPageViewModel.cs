/*
 * View model for the wizard's hosts-file check page. Record deletion is switched on by default,
 * and the hosts file is cured when OnExitHandler runs while the option is still set.
 */
using JetBrains.Annotations;

using NorveVia.Kis.UI.CheckHosts.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

namespace NorveVia.Kis.UI.Wizards.ResetSettings.ViewModel
{
    public class CheckHostsPageViewModel : CheckHostsBaseViewModel
    {
        public CheckHostsPageViewModel(IHostFileController hostFileController)
            : base(hostFileController)
        {
            // Starts as true, so the hosts file is cured unless the user clears the option first.
            DeleteRecords = true;
        }

        /// <summary>
        /// Delete wrong records in hosts file
        /// </summary>
        [UsedImplicitly]
        public void OnExitHandler()
        {
            if (DeleteRecords)
            {
                CureHosts();
            }
        }

        [UsedImplicitly]
        public bool DeleteRecords { get; set; }
    }
}
