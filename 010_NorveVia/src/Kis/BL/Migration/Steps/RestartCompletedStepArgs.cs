/*
 * Carries the silent flag and the key type recorded before migration, both fixed once at
 * construction.
 */
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;

namespace NorveVia.Kis.BL.Migration.Steps
{
    sealed class RestartCompletedStepArgs
    {
        public RestartCompletedStepArgs(bool isSilent, KeyType keyTypeBeforeMigration)
        {
            IsSilent = isSilent;
            KeyTypeBeforeMigration = keyTypeBeforeMigration;
        }

        public bool IsSilent { get; }

        public KeyType KeyTypeBeforeMigration { get; }
    }
}
