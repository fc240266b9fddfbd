using System;
using System.Collections;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using NorveVia.UI.Framework.Eka.NativeStructs;

/// <summary>
/// Namespace, содержащий в себе классы для Eka-структур протокола статистики с областью действия FeatureUsage.
/// </summary>
namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    /// <summary>
    /// Данные для теневой статистики (событие "Переход на экран чата выполнен (сценарий запуск чата по запросу пользователя)").<br/>
    /// <br/>
    /// <br/>
    /// Идентификатор данных - 0xDC739303.
    /// </summary>
    [NativeStructInfo(Id = 3698561795)]
    public partial class ShowChatScenarioData :
        ProductWindowShownData,
        IUnknownStruct
    {
        internal unsafe protection_statistics.feature_usage.ShowChatScenarioData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.ShowChatScenarioData*)GetNativeValue(); }

        /// <summary>
        /// Оператор сравнения экземпляров <see cref = "ShowChatScenarioData" />.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public override Boolean Equals( Object obj )
        {
            if ( obj is null )
                return false;
            // The as cast yields null for an unrelated type, so a record of another type is never
            // equal to this one. A derived wrapper still passes this cast, but its own Equals does
            // its own type check.
            var __other = obj as ShowChatScenarioData;
            if ( __other is null )
                return false;
            // The base fields are compared first and && stops at the first mismatch, so the IsTfu
            // and IsOem reads are skipped when the base already differs.
            var __tmp_res1 = base.Equals(__other) && this.IsTfu == __other.IsTfu && this.IsOem == __other.IsOem;
            // Every native read in the expression above has finished by this point. Both wrappers
            // stay reachable until then, so neither native record is freed while it is being
            // compared.
            GC.KeepAlive(this);
            GC.KeepAlive( obj );
            GC.KeepAlive(this);

            return __tmp_res1;
        }
    }
}

/// <summary>
/// Namespace, содержащий в себе классы для Eka-структур.
/// </summary>
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Состояние статистических событий и фильтров.
    /// </summary>
    [NativeStructInfo(Id = 4092283770)]
    public partial class UiStatisticsFilterItem :
        EkaStruct,
        IUnknownStruct
    {
        internal UiStatisticsFilterItem( IStructHolder holder ) : base( holder, 4092283770 ) { }
        internal unsafe UiStatisticsFilterItem( IStructHolder owner, void* pointer ) : base( owner, pointer, 4092283770 ){ }
        protected unsafe UiStatisticsFilterItem( IStructHolder owner, void* pointer, UInt32 id ) : base( owner, pointer, id ){ }
        protected UiStatisticsFilterItem( IStructHolder holder, UInt32 id ) : base( holder, id ){ }
        internal unsafe bl.UiStatisticsFilterItem* ToNativePointer() { return (bl.UiStatisticsFilterItem*)GetNativeValue(); }



        #region Свойства

        /// <summary>
        /// Название фильтра.
        /// </summary>
        public unsafe String BusinessIdentifier
        {
            get
            {
                var __tmp_res = new String(Module1.ReadNativeText( (NativeTextBuffer*)GetNativeValue() ));
                GC.KeepAlive(this);

                return __tmp_res;
            }
        }


        #endregion

        /// <summary>
        /// Оператор сравнения экземпляров <see cref = "UiStatisticsFilterItem" />.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public override Boolean Equals( Object obj )
        {
            if ( obj is null )
                return false;
            var __other = obj as UiStatisticsFilterItem;
            if ( __other is null )
                return false;
            // The filter name and the Enabled state must both match; the same filter in another
            // state is a different item.
            var __tmp_res1 = this.BusinessIdentifier == __other.BusinessIdentifier && this.Enabled == __other.Enabled;
            GC.KeepAlive(this);
            GC.KeepAlive( obj );
            GC.KeepAlive(this);

            return __tmp_res1;
        }
    }
}

/// <summary>
/// Namespace, содержащий в себе классы для Eka-структур.
/// </summary>
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Описание информации для теневой статистики.
    /// </summary>
    [NativeStructInfo(Id = 2749853760)]
    public partial class UiStatisticsInfo :
        EkaStruct,
        IUnknownStruct
    {
        internal UiStatisticsInfo( IStructHolder holder ) : base( holder, 2749853760 ) { }
        internal unsafe UiStatisticsInfo( IStructHolder owner, void* pointer ) : base( owner, pointer, 2749853760 ){ }
        protected unsafe UiStatisticsInfo( IStructHolder owner, void* pointer, UInt32 id ) : base( owner, pointer, id ){ }
        protected UiStatisticsInfo( IStructHolder holder, UInt32 id ) : base( holder, id ){ }
        internal unsafe bl.UiStatisticsInfo* ToNativePointer() { return (bl.UiStatisticsInfo*)GetNativeValue(); }



        #region Свойства

        /// <summary>
        /// Карта имён статистических событий.
        /// </summary>
        public unsafe IList<UiStatisticsMapItem> EventsMap
        {
            get
            {
                var __pointer = GetNativeValue();
                // The vector gets a reference to the same holder plus the field's address and
                // reads the native items in place rather than copying them. The list therefore
                // lives only as long as m_holder keeps the record.
                var __tmp_res = new UiStatisticsMapItemVector(new StructHolderFieldReference(m_holder, __pointer));
                GC.KeepAlive(this);

                return __tmp_res;
            }
        }


        #endregion

        /// <summary>
        /// Оператор сравнения экземпляров <see cref = "UiStatisticsInfo" />.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public override Boolean Equals( Object obj )
        {
            if ( obj is null )
                return false;
            var __other = obj as UiStatisticsInfo;
            if ( __other is null )
                return false;
            // The comparison is order sensitive: two maps with the same items in another order are
            // not equal. SequenceEqual calls Equals on each pair of items, so it compares fields,
            // not references.
            var __tmp_res1 = this.EventsMap.SequenceEqual(__other.EventsMap) && this.Filters.SequenceEqual(__other.Filters);
            GC.KeepAlive(this);
            GC.KeepAlive( obj );
            GC.KeepAlive(this);

            return __tmp_res1;
        }
    }
}
/// <summary>
/// Namespace, содержащий в себе классы для Eka-структур протокола статистики с областью действия FeatureUsage.
/// </summary>
namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    /// <summary>
    /// Данные для теневой статистики (событие "Клик выполнен (действия по сценарию запуск чата по запросу пользователя)").<br/>
    /// <br/>
    /// <br/>
    /// Идентификатор данных - 0x23FC0A3E.
    /// </summary>
    [NativeStructInfo(Id = 603720254)]
    public partial class ClickChatScenarioData :
        UiStatisticsDataWithId,
        IUnknownStruct
    {
        internal unsafe protection_statistics.feature_usage.ClickChatScenarioData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.ClickChatScenarioData*)GetNativeValue(); }

        /// <summary>
        /// Оператор сравнения экземпляров <see cref = "ClickChatScenarioData" />.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public override Boolean Equals( Object obj )
        {
            if ( obj is null )
                return false;
            var __other = obj as ClickChatScenarioData;
            if ( __other is null )
                return false;
            var __tmp_res1 = base.Equals(__other) && this.IsTfu == __other.IsTfu && this.IsOem == __other.IsOem;
            GC.KeepAlive(this);
            GC.KeepAlive( obj );
            GC.KeepAlive(this);

            return __tmp_res1;
        }
    }
}

/// <summary>
/// Namespace, содержащий в себе классы для Eka-структур протокола статистики с областью действия FeatureUsage.
/// </summary>
namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    /// <summary>
    /// Данные для теневой статистики (событие "Нативное уведомление об открытии чата показано").<br/>
    /// <br/>
    /// <i>Переход на экран чата выполнен (сценарий запуск чата по запросу сервера ИПС).</i>.<br/>
    /// <br/>
    /// Идентификатор данных - 0x7E05B83F.
    /// </summary>
    [NativeStructInfo(Id = 2114304063)]
    public class ChatMessageShownData :
        ShowChatScenarioData,
        IUnknownStruct
    {
        internal unsafe protection_statistics.feature_usage.ChatMessageShownData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.ChatMessageShownData*)GetNativeValue(); }

        /// <summary>
        /// Оператор сравнения экземпляров <see cref = "ChatMessageShownData" />.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public override Boolean Equals( Object obj )
        {
            if ( obj is null )
                return false;
            var __other = obj as ChatMessageShownData;
            if ( __other is null )
                return false;
            // No fields of its own are compared. Equality is the inherited ShowChatScenarioData
            // check, after the cast rules out objects that are not ChatMessageShownData.
            var __tmp_res1 = base.Equals(__other);
            GC.KeepAlive(this);
            GC.KeepAlive( obj );
            GC.KeepAlive(this);

            return __tmp_res1;
        }
    }
}

/// <summary>
/// Namespace, содержащий в себе классы для Eka-структур протокола статистики с областью действия FeatureUsage.
/// </summary>
namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    /// <summary>
    /// Данные для теневой статистики (событие "Переход на экран чата выполнен (сценарий запуск чата по ссылке из контента ПО)").<br/>
    /// <br/>
    /// <br/>
    /// Идентификатор данных - 0xDC24CC58.
    /// </summary>
    [NativeStructInfo(Id = 3693399128)]
    public partial class ShareLinkMessageShownData :
        ShowChatScenarioData,
        IUnknownStruct
    {
        internal unsafe protection_statistics.feature_usage.ShareLinkMessageShownData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.ShareLinkMessageShownData*)GetNativeValue(); }

        /// <summary>
        /// Оператор сравнения экземпляров <see cref = "ShareLinkMessageShownData" />.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public override Boolean Equals( Object obj )
        {
            if ( obj is null )
                return false;
            var __other = obj as ShareLinkMessageShownData;
            if ( __other is null )
                return false;
            // LicenseTokenId is compared after the inherited fields, including IsTfu and IsOem,
            // have matched.
            var __tmp_res1 = base.Equals(__other) && this.LicenseTokenId == __other.LicenseTokenId;
            GC.KeepAlive(this);
            GC.KeepAlive( obj );
            GC.KeepAlive(this);

            return __tmp_res1;
        }
    }
}

/// <summary>
/// Namespace, содержащий в себе классы для Eka-структур протокола статистики с областью действия FeatureUsage.
/// </summary>
namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    /// <summary>
    /// Данные для теневой статистики (событие "Переход в чат по клику на иконку выполнен").<br/>
    /// <br/>
    /// Идентификатор данных - 0xE826D1EF.
    /// </summary>
    [NativeStructInfo(Id = 3894858223)]
    public partial class ChatClickData :
        ClickData,
        IUnknownStruct
    {
        internal unsafe protection_statistics.feature_usage.ChatClickData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.ChatClickData*)GetNativeValue(); }

        /// <summary>
        /// Оператор сравнения экземпляров <see cref = "ChatClickData" />.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public override Boolean Equals( Object obj )
        {
            if ( obj is null )
                return false;
            var __other = obj as ChatClickData;
            if ( __other is null )
                return false;
            var __tmp_res1 = base.Equals(__other) && this.IsTfu == __other.IsTfu && this.IsOem == __other.IsOem;
            GC.KeepAlive(this);
            GC.KeepAlive( obj );
            GC.KeepAlive(this);

            return __tmp_res1;
        }
    }
}

/// <summary>
/// Namespace, содержащий в себе классы для Eka-структур протокола статистики с областью действия FeatureUsage.
/// </summary>
namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    /// <summary>
    /// Данные для теневой статистики (событие "Ошибка при запуске чата").<br/>
    /// <br/>
    /// Идентификатор данных - 0x0DEE243C.
    /// </summary>
    [NativeStructInfo(Id = 233710652)]
    public partial class ShowChatErrorData :
        ShowChatScenarioData,
        IUnknownStruct
    {
        internal unsafe protection_statistics.feature_usage.ShowChatErrorData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.ShowChatErrorData*)GetNativeValue(); }

        /// <summary>
        /// Оператор сравнения экземпляров <see cref = "ShowChatErrorData" />.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public override Boolean Equals( Object obj )
        {
            if ( obj is null )
                return false;
            var __other = obj as ShowChatErrorData;
            if ( __other is null )
                return false;
            // ErrorName is a String, so == compares its contents rather than its reference.
            var __tmp_res1 = base.Equals(__other) && this.ErrorCode == __other.ErrorCode && this.ErrorName == __other.ErrorName;
            GC.KeepAlive(this);
            GC.KeepAlive( obj );
            GC.KeepAlive(this);

            return __tmp_res1;
        }
    }
}

/// <summary>
/// Namespace, содержащий в себе классы для Eka-структур протокола статистики с областью действия FeatureUsage.
/// </summary>
namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    /// <summary>
    /// Данные для теневой статистики (событие "Переход на экран ввода кода выполнен в чате МП").<br/>
    /// <br/>
    /// Идентификатор данных - 0xCCEA6E40.
    /// </summary>
    [NativeStructInfo(Id = 3437915712)]
    public partial class EnterSecretCodeChatData :
        ShowChatScenarioData,
        IUnknownStruct
    {
        internal unsafe protection_statistics.feature_usage.EnterSecretCodeChatData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.EnterSecretCodeChatData*)GetNativeValue(); }

        /// <summary>
        /// Оператор сравнения экземпляров <see cref = "EnterSecretCodeChatData" />.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public override Boolean Equals( Object obj )
        {
            if ( obj is null )
                return false;
            var __other = obj as EnterSecretCodeChatData;
            if ( __other is null )
                return false;
            // AvailableFactors is compared in order with SequenceEqual. The same factors listed in
            // another order make the two records unequal.
            var __tmp_res1 = base.Equals(__other) && this.AuthStage == __other.AuthStage && this.ActiveFactor == __other.ActiveFactor && this.AvailableFactors.SequenceEqual(__other.AvailableFactors);
            GC.KeepAlive(this);
            GC.KeepAlive( obj );
            GC.KeepAlive(this);

            return __tmp_res1;
        }
    }
}

/// <summary>
/// Namespace, содержащий в себе классы для Eka-структур протокола статистики с областью действия FeatureUsage.
/// </summary>
namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    /// <summary>
    /// Данные для теневой статистики (событие "Клик при ошибке запуска чата").<br/>
    /// <br/>
    /// Идентификатор данных - 0xA69968B2.
    /// </summary>
    [NativeStructInfo(Id = 2795071666)]
    public partial class ClickChatErrorData :
        ClickChatScenarioData,
        IUnknownStruct
    {
        internal unsafe protection_statistics.feature_usage.ClickChatErrorData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.ClickChatErrorData*)GetNativeValue(); }

        /// <summary>
        /// Оператор сравнения экземпляров <see cref = "ClickChatErrorData" />.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public override Boolean Equals( Object obj )
        {
            if ( obj is null )
                return false;
            var __other = obj as ClickChatErrorData;
            if ( __other is null )
                return false;
            // The error fields are compared only after every ClickChatScenarioData field has
            // matched.
            var __tmp_res1 = base.Equals(__other) && this.ErrorCode == __other.ErrorCode && this.ErrorName == __other.ErrorName;
            GC.KeepAlive(this);
            GC.KeepAlive( obj );
            GC.KeepAlive(this);

            return __tmp_res1;
        }
    }
}

/// <summary>
/// Namespace, содержащий в себе классы для Eka-структур протокола статистики с областью действия FeatureUsage.
/// </summary>
namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    /// <summary>
    /// Данные для теневой статистики (событие "Клик при работе с импрессиером в чате выполнен").<br/>
    /// <br/>
    /// Идентификатор данных - 0x95CABA95.
    /// </summary>
    [NativeStructInfo(Id = 2513091221)]
    public partial class ClickChatWithImpData :
        ClickChatScenarioData,
        IUnknownStruct
    {
        internal unsafe protection_statistics.feature_usage.ClickChatWithImpData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.ClickChatWithImpData*)GetNativeValue(); }

        /// <summary>
        /// Оператор сравнения экземпляров <see cref = "ClickChatWithImpData" />.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public override Boolean Equals( Object obj )
        {
            if ( obj is null )
                return false;
            var __other = obj as ClickChatWithImpData;
            if ( __other is null )
                return false;
            var __tmp_res1 = base.Equals(__other) && this.ContentID == __other.ContentID;
            GC.KeepAlive(this);
            GC.KeepAlive( obj );
            GC.KeepAlive(this);

            return __tmp_res1;
        }
    }
}

