/*
 * View model for the alert that asks the user to buy a KES license after the Kart migration. It
 * shows how many days ago the license expired and offers three commands. Buy opens the Kart
 * purchase address in the default browser through an AlertCommand bound to the alert context.
 * Close tries to mark the alert postponed. Back asks the migration manager to restore the
 * migration task and traces its result.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Kes.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration;
using NorveVia.Platform.NativeInterop.Enums;
using NorveVia.Platform.NativeInterop.Extensions.KartMigration;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Reports.Model;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;
using System.Windows.Input;

namespace NorveVia.Kes.UI.Alerts.ViewModel.KartMigration;

public sealed class PurchaseKesLicenseAlertViewModel : BaseAlertViewModel
{
    public PurchaseKesLicenseAlertViewModel(
        IParameterizedAlertContext<PurchaseKesLicenseAlert> alertContext,
        ProductUrlProvider productUrlProvider,
        OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
        IKesKartMigrationManager kartMigrationManager)
    {
        alertContext.ArgumentIsNotNull();
        productUrlProvider.ArgumentIsNotNull();
        openUrlInDefaultBrowser.ArgumentIsNotNull();
        kartMigrationManager.ArgumentIsNotNull();

        LicenseExpiredDaysAgo = alertContext.RequestParameter.licenseExpiredDays;

        // The class name from GetType().Name is passed along with the address to the browser
        // opener.
        BuyLicenseCommand = new AlertCommand(alertContext, () => openUrlInDefaultBrowser.OpenExternalUrl(productUrlProvider.KartBuy(), GetType().Name));

        // Unlike the buy command, this one is not tied to the alert context through AlertCommand.
        // It only calls TrySetPostponed after tracing.
        CloseCommand = new DelegateCommand(() =>
        {
            AlertTracer.TraceInformation("Closing 'Purchase KES License' alert");
            alertContext.TrySetPostponed();
        });

        // The callback only traces the migration result. This command does not touch the alert
        // context.
        BackToKart = new DelegateCommand(() => kartMigrationManager.RestoreKesKartMigrationTask(result => Tracer.TraceInformation($"Migration to KART result is {result}")));
    }

    public ICommand BuyLicenseCommand { get; }

    public ICommand CloseCommand { get; }

    public ICommand BackToKart { get; }

    public uint LicenseExpiredDaysAgo { get; }

}
