/*
 * A do-nothing PurchaseScenario: each chaining method returns the same object unchanged, and the
 * queries report nothing. IsEmpty is true, ContentId is Guid.Empty and there is no tracking id.
 * The constructor is private, so the one shared Instance is the only object of this type.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Stat;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;

namespace NorveVia.UI.Common.Services.Purchase.Scenarios
{
    public sealed class EmptyPurchaseScenario : PurchaseScenario
    {
        /// <summary>
        /// Guid.Empty stands in for a content id because no content is ever attached.
        /// </summary>
        public override Guid ContentId => Guid.Empty;
        public override Guid? CustomTrackingId => null;
        public override bool IsEmpty => true;

        public override PurchaseScenario AddViewTag(string viewTag)
        {
            return this;
        }

        public override PurchaseScenario AddIpmContent(CustomizableItem content, bool isDefaultContent)
        {
            return this;
        }

        public override PurchaseScenario AddIpmContent<TContent>(string contentId, bool isDefaultContent)
        {
            return this;
        }

        public override PurchaseScenario AddIpmContentFromAction<TContent>(IPurchaseAction action)
        {
            return this;
        }

        public override PurchaseScenario AddPurchaseAction(IPurchaseAction action)
        {
            return this;
        }

        /// <summary>
        /// Returns null rather than an empty statistics object, so callers must check for null
        /// before using the result.
        /// </summary>
        public override PurchaseStatistics GenerateStatistics()
        {
            return null;
        }

        public override PurchaseScenario SetScenarioType(Func<string, string> scenarioTypeResolver)
        {
            return this;
        }

        public override PurchaseScenario SetScenarioType(string scenarioType)
        {
            return this;
        }

        public override PurchaseScenario AddLicenseId(Guid licenseId)
        {
            return this;
        }

        public override PurchaseScenario InitializeCustomTracking()
        {
            return this;
        }

        /// <summary>
        /// No events are recorded, so the answer is false for every name, including null or empty
        /// ones.
        /// </summary>
        public override bool ContainsEvent(string eventName)
        {
            return false;
        }

        private EmptyPurchaseScenario()
        {
        }

        /// <summary>
        /// Returns the same object as Instance, whose initializer runs once for the type.
        /// </summary>
        public static EmptyPurchaseScenario GetInstance() => Instance;
        public static EmptyPurchaseScenario Instance { get; } = new EmptyPurchaseScenario();
    }
}
