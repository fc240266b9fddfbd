/*
 * Declares nine calls that open support views; only ShowManualDumpNotification takes an argument,
 * a TimeSpan timeout, and none returns a value.
 */
using System;

namespace NorveVia.Kis.UI.Support.Services
{
    public interface ISupportViewNavigator
    {
        void ShowAbout();

        void ShowManualDumpNotification( TimeSpan timeout );

        void ShowSendTroubles();

        void ShowSendTroublesPrivacyPolicy();

        void ShowSupport();

        void ShowSupportFilesList();

        void ShowSupportPrivacyPolicy();

        void ShowSupportSendReport();

        void ShowSupportTools();
    }
}
