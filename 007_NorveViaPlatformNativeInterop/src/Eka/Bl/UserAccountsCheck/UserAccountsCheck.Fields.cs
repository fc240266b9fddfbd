// Field properties, enums and constructors of the account-check records that their Equals and the
// account-check views use and no file declares. The native layout is inferred from callers: fields
// follow one another in the order Equals names them (four-byte numbers and enums, eight-byte times
// in Unix seconds, 32-byte native texts, 16-byte native vectors, nested records inline).
// The enum values are inferred too: the views name one member under several spellings (Email,
// kEmail, UltUserLoginTypeEmail, ...), which stand here as aliases of one value.
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck
{
    public enum UserLoginType : uint
    {
        Email = 0,
        PhoneNumber = 1,
        BankCard = 2,
        kEmail = Email,
        UltUserLoginTypeEmail = Email,
        Account = Email,
        UltUserLoginTypePhone = PhoneNumber,
        UltUserLoginTypeBankCard = BankCard,
        CreditCard = BankCard,
        BankCardNumber = BankCard
    }

    public enum UserAccountCheckGroup : uint
    {
        None = 0,
        ByUserRequest = 1,
        FromLocalRequest = 2,
        RecentAuth = 3,
        CheckableAccountWithoutLeaks = 4,
        CommonPremium = 5,
        PWs_Premium = 6,
        MyDaldario = 7,
        Rejected = 8,
        // The phone-number views name the same groups by their native spellings.
        UultUserAccountCheckGroupDarkWebLeaks = Rejected,
        UultUserAccountCheckGroupLeakDb = CommonPremium,
        UultUserAccountCheckGroupWeakAccounts = PWs_Premium
    }

    // The views group the leaked data classes by number only.
    public enum LeakedDataClass : uint
    {
    }

    public partial class DetectedCompromisedAccountData
    {
        public unsafe DateTime ModifiedTime
        {
            get => F.Time(this, 8);
            set
            {
                *(ulong*)F.At(this, 8) = Module1.ToUnixSeconds(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe UserAccountCheckGroup CheckGroup
        {
            get => (UserAccountCheckGroup)F.U32(this, 16);
            set
            {
                *(uint*)F.At(this, 16) = (uint)value;
                GC.KeepAlive(this);
            }
        }

        public string Login => F.Text(this, 24);
        public unsafe IList<byte> LoginHash => new ByteCollection(new StructHolderFieldReference(m_holder, F.At(this, 56)));
        public unsafe IList<BreachReadData> FoundBreaches => new BreachReadDataList(new StructHolderFieldReference(m_holder, F.At(this, 72)));
        public UserLoginType LoginType => (UserLoginType)F.U32(this, 88);
    }

    public partial class Login
    {
        // A new login record, for the views that fill one in to hand to the checker.
        public Login()
        {
        }

        public unsafe UserLoginType LoginType
        {
            get => (UserLoginType)F.U32(this, 0);
            set
            {
                *(uint*)F.At(this, 0) = (uint)value;
                GC.KeepAlive(this);
            }
        }

        public unsafe string LoginProperty
        {
            get => F.Text(this, 8);
            set
            {
                Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)F.At(this, 8), value);
                GC.KeepAlive(this);
            }
        }
    }

    public partial class AccountsBreach
    {
        public string BreachName => F.Text(this, 32);
        public unsafe IList<LeakedData> LeakedData => new LeakedDataList(new StructHolderFieldReference(m_holder, F.At(this, 64)));
        public DateTime Date => F.Time(this, 80);
        public ulong AffectedAccountsCount => F.U64(this, 88);
    }

    public partial class LeakedData
    {
        public LeakedDataClass DataClass => (LeakedDataClass)F.U32(this, 0);
    }

    public partial class BreachReadData
    {
        // The nested breach takes the first 96 bytes (see AccountsBreach above).
        public bool IsDetailedDataRead => F.Flag(this, 96);
        public bool IsIgnored => F.Flag(this, 97);
    }

    public partial class UserAccountCompromisedOnOneSiteNotification
    {
        // The record of the derived "detected during logging in" notification.
        protected UserAccountCompromisedOnOneSiteNotification()
        {
        }

        public unsafe Login Login => new Login(m_holder, F.At(this, 8));
        public unsafe AccountsBreach Breach => new AccountsBreach(m_holder, F.At(this, 48));
    }

    public partial class UserAccountCompromisedOnMultipleSitesNotification
    {
        // The record of the derived "detected during logging in" notification.
        protected UserAccountCompromisedOnMultipleSitesNotification()
        {
        }

        public unsafe Login Login => new Login(m_holder, F.At(this, 8));
        public uint DomainCount => F.U32(this, 48);
    }

    public partial class MultipleUserAccountsCompromisedNotification
    {
        public UserLoginType AccountsType => (UserLoginType)F.U32(this, 0);
        public uint LoginCount => F.U32(this, 4);
        public uint DomainCount => F.U32(this, 8);
    }
}
