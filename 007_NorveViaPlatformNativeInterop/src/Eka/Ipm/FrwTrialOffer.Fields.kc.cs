// The fields of the first-run-wizard trial offer records (FrwTrialOfferSettings, FrwTrialOfferBlock,
// FrwTrialOfferTierSettings) that their Equals and the activation steps (010, 029) read. The layouts are inferred from
// the callers: the CustomizableItem base first where there is one, the tier id at offset 0 of the tier settings (TierId
// reads it there), then the fields in the order the Equals methods touch them. The tier settings of a block are a
// native optional, read through native entry points declared as the other optional ones are (Module1.Optional.ka.cs).
using System.Runtime.CompilerServices;
using System.Security;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    public unsafe partial class FrwTrialOfferSettings
    {
        public FrwTrialOfferBlock LeftBlock
        {
            get
            {
                var result = new FrwTrialOfferBlock(m_holder, &NativePointer()->left_block);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public FrwTrialOfferBlock RightBlock
        {
            get
            {
                var result = new FrwTrialOfferBlock(m_holder, &NativePointer()->right_block);
                System.GC.KeepAlive(this);
                return result;
            }
        }
    }

    public unsafe partial class FrwTrialOfferBlock
    {
        public FrwTrialOfferBlockBehavior Behavior
        {
            get
            {
                var result = (FrwTrialOfferBlockBehavior)ToNativePointer()->behavior;
                System.GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// None when the native optional holds no tier settings, else a wrapper over the settings it holds.
        /// </summary>
        public Option<FrwTrialOfferTierSettings> TierSettings
        {
            get
            {
                var optional = &ToNativePointer()->tier_settings;
                var result = Module1.IsOptionalEmpty(optional)
                    ? Option.None<FrwTrialOfferTierSettings>()
                    : Option.Some(new FrwTrialOfferTierSettings(m_holder, Module1.GetOptionalValue(optional)));
                System.GC.KeepAlive(this);
                return result;
            }
        }
    }

    public unsafe partial class FrwTrialOfferTierSettings
    {
        public string ContentUri
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&ToNativePointer()->content_uri));
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public bool IsDefaultOffer
        {
            get
            {
                bool result = ToNativePointer()->is_default_offer != 0;
                System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}

internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool IsOptionalEmpty(eka.optional_frw_trial_offer_tier_settings* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe ipm.FrwTrialOfferTierSettings* GetOptionalValue(eka.optional_frw_trial_offer_tier_settings* p0);
}

namespace eka
{
    public unsafe partial struct optional_frw_trial_offer_tier_settings
    {
    }
}

namespace ipm
{
    public unsafe partial struct FrwTrialOfferSettings
    {
        internal global::product_platform.ipm.CustomizableItem customizable_item;
        internal FrwTrialOfferBlock left_block;
        internal FrwTrialOfferBlock right_block;
    }

    public unsafe partial struct FrwTrialOfferBlock
    {
        internal uint behavior;
        internal global::eka.optional_frw_trial_offer_tier_settings tier_settings;
    }

    public unsafe partial struct FrwTrialOfferTierSettings
    {
        internal int tier_id;
        internal global::NativeLayouts.types.NativeTextBuffer content_uri;
        internal byte is_default_offer;
    }
}
