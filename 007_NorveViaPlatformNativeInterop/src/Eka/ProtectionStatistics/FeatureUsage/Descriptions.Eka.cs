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
    /// Данные для теневой статистики (событие "Действие с регионом в форме выбора региона выполнено").<br/>
    /// <br/>
    /// Идентификатор данных - 0x032DD515.
    /// </summary>
    [NativeStructInfo(Id = 53335317)]
    public partial class SelectRegionChatClickData :
        ClickChatScenarioData,
        IUnknownStruct
    {
        internal unsafe protection_statistics.feature_usage.SelectRegionChatClickData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.SelectRegionChatClickData*)GetNativeValue(); }

        /// <summary>
        /// Оператор сравнения экземпляров <see cref = "SelectRegionChatClickData" />.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public override Boolean Equals( Object obj )
        {
            if ( obj is null )
                return false;
            var __other = obj as SelectRegionChatClickData;
            if ( __other is null )
                return false;
            // The region flags come before SelectedRegion. If a flag differs, the comparison stops
            // there and SelectedRegion is not read.
            var __tmp_res1 = base.Equals(__other) && this.IsAutoSelected == __other.IsAutoSelected && this.IsWrongRegion == __other.IsWrongRegion && this.SelectedRegion == __other.SelectedRegion;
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
    /// Данные для теневой статистики (событие "Чат закрыт").<br/>
    /// <br/>
    /// Идентификатор данных - 0x382464C5.
    /// </summary>
    [NativeStructInfo(Id = 941909189)]
    public partial class ChatClosedData :
        ShowChatScenarioData,
        IUnknownStruct
    {
        internal unsafe protection_statistics.feature_usage.ChatClosedData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.ChatClosedData*)GetNativeValue(); }

        /// <summary>
        /// Оператор сравнения экземпляров <see cref = "ChatClosedData" />.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public override Boolean Equals( Object obj )
        {
            if ( obj is null )
                return false;
            var __other = obj as ChatClosedData;
            if ( __other is null )
                return false;
            // Both message identifiers must match. A closed chat that matches on only one of them
            // is a different event.
            var __tmp_res1 = base.Equals(__other) && this.LastMessageTechnicalIdentifier == __other.LastMessageTechnicalIdentifier && this.LastMessageBusinessIdentifier == __other.LastMessageBusinessIdentifier;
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
    /// Данные для теневой статистики (событие "Показ онбординга в чате выполнен").<br/>
    /// <br/>
    /// Идентификатор данных - 0x57D113D2.
    /// </summary>
    [NativeStructInfo(Id = 1473319890)]
    public partial class ShowOnboardingFeaturePromoData :
        ShowChatScenarioData,
        IUnknownStruct
    {
        internal unsafe protection_statistics.feature_usage.ShowOnboardingFeaturePromoData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.ShowOnboardingFeaturePromoData*)GetNativeValue(); }

        /// <summary>
        /// Оператор сравнения экземпляров <see cref = "ShowOnboardingFeaturePromoData" />.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public override Boolean Equals( Object obj )
        {
            if ( obj is null )
                return false;
            var __other = obj as ShowOnboardingFeaturePromoData;
            if ( __other is null )
                return false;
            var __tmp_res1 = base.Equals(__other) && this.FeatureType == __other.FeatureType;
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
    /// Данные для теневой статистики (событие "Клик на плашке онбординга в чате выполнен").<br/>
    /// <br/>
    /// Идентификатор данных - 0x9D0190BE.
    /// </summary>
    [NativeStructInfo(Id = 2634125502)]
    public partial class ClickOnboardingFeaturePromoData :
        ClickChatScenarioData,
        IUnknownStruct
    {
        internal unsafe protection_statistics.feature_usage.ClickOnboardingFeaturePromoData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.ClickOnboardingFeaturePromoData*)GetNativeValue(); }

        /// <summary>
        /// Оператор сравнения экземпляров <see cref = "ClickOnboardingFeaturePromoData" />.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public override Boolean Equals( Object obj )
        {
            if ( obj is null )
                return false;
            var __other = obj as ClickOnboardingFeaturePromoData;
            if ( __other is null )
                return false;
            var __tmp_res1 = base.Equals(__other) && this.FeatureType == __other.FeatureType;
            GC.KeepAlive(this);
            GC.KeepAlive( obj );
            GC.KeepAlive(this);

            return __tmp_res1;
        }
    }
}

/// <summary>
/// Namespace, содержащий в себе классы для Eka-структур ядра.
/// </summary>
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Информация о типе устройства.
    /// </summary>
    [NativeStructInfo(Id = 1187184478)]
    public partial class DriveType :
        EkaStruct,
        IUnknownStruct
    {
        /// <summary>
        /// Each constructor that takes no id passes the fixed record id from NativeStructInfo to
        /// the base. Derived types must use the protected overloads to supply their own id.
        /// </summary>
        internal DriveType( IStructHolder holder ) : base( holder, 1187184478 ) { }
        internal unsafe DriveType( IStructHolder owner, void* pointer ) : base( owner, pointer, 1187184478 ){ }
        protected unsafe DriveType( IStructHolder owner, void* pointer, UInt32 id ) : base( owner, pointer, id ){ }
        protected DriveType( IStructHolder holder, UInt32 id ) : base( holder, id ){ }
        internal unsafe bl.DriveType* ToNativePointer() { return (bl.DriveType*)GetNativeValue(); }



        #region Свойства

        /// <summary>
        /// Возвращает или устанавливает признак того, что устройство является "съёмным диском".
        /// </summary>
        public unsafe Boolean IsRemovableDrive
        {
            [return: MarshalAs( UnmanagedType.U1 )]
            get
            {
                // Reads the first byte at the native record's address, so this field must sit at
                // offset zero of bl.DriveType; any nonzero byte counts as true.
                var __tmp_res = (*(Byte*)GetNativeValue()) != 0;
                // The wrapper is kept alive past the raw read; without it the GC could collect the
                // holder right after GetNativeValue returns and free the memory being read.
                GC.KeepAlive(this);

                return __tmp_res;
            }
            
            [param: MarshalAs( UnmanagedType.U1 )]
            set
            {
                (*(Boolean*)GetNativeValue()) = value;
                // Keeps this wrapper reachable until the native write is done, so its holder
                // cannot release the memory while the pointer from GetNativeValue is still in use.
                GC.KeepAlive(this);

            }
        }


        #endregion

        /// <summary>
        /// Оператор сравнения экземпляров <see cref = "DriveType" />.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public override Boolean Equals( Object obj )
        {
            if ( obj is null )
                return false;
            var __other = obj as DriveType;
            if ( __other is null )
                return false;
            // The comparison reads both flags from native memory on every call; nothing is cached,
            // so the result reflects the current native values.
            var __tmp_res1 = this.IsRemovableDrive == __other.IsRemovableDrive && this.IsRemovableHardDisk == __other.IsRemovableHardDisk;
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
namespace NorveVia.Platform.NativeInterop.Eka.Ui
{
    /// <summary>
    /// Настройки скина.
    /// </summary>
    [NativeStructInfo(Id = 608521865)]
    public partial class UiSkinSettings :
        EkaStruct,
        IUnknownStruct
    {
        internal UiSkinSettings( IStructHolder holder ) : base( holder, 608521865 ) { }
        internal unsafe UiSkinSettings( IStructHolder owner, void* pointer ) : base( owner, pointer, 608521865 ){ }
        protected unsafe UiSkinSettings( IStructHolder owner, void* pointer, UInt32 id ) : base( owner, pointer, id ){ }
        protected UiSkinSettings( IStructHolder holder, UInt32 id ) : base( holder, id ){ }
        internal unsafe ui.UiSkinSettings* ToNativePointer() { return (ui.UiSkinSettings*)GetNativeValue(); }



        #region Свойства

        /// <summary>
        /// Путь к скину для подгрузки.
        /// </summary>
        public unsafe String SkinPath
        {
            get
            {
                // The native text is copied into a new managed String before KeepAlive, so the
                // returned value stays valid after the native record is freed.
                var __tmp_res = new String(Module1.ReadNativeChars( (NativeCharBuffer*)GetNativeValue() ));
                GC.KeepAlive(this);

                return __tmp_res;
            }
        }


        #endregion

        /// <summary>
        /// Оператор сравнения экземпляров <see cref = "UiSkinSettings" />.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public override Boolean Equals( Object obj )
        {
            if ( obj is null )
                return false;
            var __other = obj as UiSkinSettings;
            if ( __other is null )
                return false;
            // SkinPath builds a fresh managed copy on every read, so this comparison copies the
            // native text of both records.
            var __tmp_res1 = this.SkinPath == __other.SkinPath && this.IsReboot == __other.IsReboot;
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
    /// Элемент сопоставления имени события физическому имени события.
    /// </summary>
    [NativeStructInfo(Id = 2300255441)]
    public partial class UiStatisticsMapItem :
        EkaStruct,
        IUnknownStruct
    {
        internal UiStatisticsMapItem( IStructHolder holder ) : base( holder, 2300255441 ) { }
        internal unsafe UiStatisticsMapItem( IStructHolder owner, void* pointer ) : base( owner, pointer, 2300255441 ){ }
        protected unsafe UiStatisticsMapItem( IStructHolder owner, void* pointer, UInt32 id ) : base( owner, pointer, id ){ }
        protected UiStatisticsMapItem( IStructHolder holder, UInt32 id ) : base( holder, id ){ }
        internal unsafe bl.UiStatisticsMapItem* ToNativePointer() { return (bl.UiStatisticsMapItem*)GetNativeValue(); }



        #region Свойства

        /// <summary>
        /// Техническое имя события.
        /// </summary>
        public unsafe String TechnicalIdentifier
        {
            get
            {
                // The name is read from the start of the native record, so this text buffer is
                // taken to be its first field; the result is a managed copy, and a later change to
                // the native text does not alter it.
                var __tmp_res = new String(Module1.ReadNativeText( (NativeLayouts.types.NativeTextBuffer*)GetNativeValue() ));
                GC.KeepAlive(this);

                return __tmp_res;
            }
        }


        #endregion

        /// <summary>
        /// Оператор сравнения экземпляров <see cref = "UiStatisticsMapItem" />.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public override Boolean Equals( Object obj )
        {
            if ( obj is null )
                return false;
            var __other = obj as UiStatisticsMapItem;
            if ( __other is null )
                return false;
            // All four identifiers must match. The strings are compared by content, so two
            // separately read copies of the same native text compare equal.
            var __tmp_res1 = this.TechnicalIdentifier == __other.TechnicalIdentifier && this.BusinessIdentifier == __other.BusinessIdentifier && this.Scenario == __other.Scenario && this.FeatureName == __other.FeatureName;
            GC.KeepAlive(this);
            GC.KeepAlive( obj );
            GC.KeepAlive(this);

            return __tmp_res1;
        }
    }
}

/// <summary>
/// Namespace, содержащий в себе классы для Eka-структур с областью действия Product.Update.
/// </summary>
namespace NorveVia.Platform.NativeInterop.Eka.Product.Update
{
    /// <summary>
    /// Информация о прогрессе процесса установки обновления.
    /// </summary>
    [NativeStructInfo(Id = 819584090)]
    public partial class ProgressInfo :
        NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.Task.ProgressStatistics,
        IUnknownStruct
    {
        internal unsafe product.update.ProgressInfo* ToProgressStatisticsPointer() { return (product.update.ProgressInfo*)GetNativeValue(); }

        /// <summary>
        /// Оператор сравнения экземпляров <see cref = "ProgressInfo" />.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public override Boolean Equals( Object obj )
        {
            if ( obj is null )
                return false;
            var __other = obj as ProgressInfo;
            if ( __other is null )
                return false;
            // The inherited ProgressStatistics fields are compared first, then each update field
            // in turn. A change in any one of them, even just Duration, makes two snapshots
            // unequal.
            var __tmp_res1 = base.Equals(__other) && this.Percent == __other.Percent && this.DownloadedSizeTotal == __other.DownloadedSizeTotal && this.DownloadSpeed == __other.DownloadSpeed && this.SelectedSource == __other.SelectedSource && this.FileName == __other.FileName && this.StartTime == __other.StartTime && this.Duration == __other.Duration;
            GC.KeepAlive(this);
            GC.KeepAlive( obj );
            GC.KeepAlive(this);

            return __tmp_res1;
        }
    }
}

/// <summary>
/// Namespace, содержащий в себе классы для Eka-структур подсистемы сборки отчетов.
/// </summary>
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    /// <summary>
    /// Описывает элемент карта, содержит имя элемента и размер. Элемент карты - это секция отчета или файл в секции деталей.
    /// </summary>
    [NativeStructInfo(Id = 576097496)]
    public partial class ReportSize :
        EkaStruct,
        IUnknownStruct
    {
        internal ReportSize( IStructHolder holder ) : base( holder, 576097496 ) { }
        internal unsafe ReportSize( IStructHolder owner, void* pointer ) : base( owner, pointer, 576097496 ){ }
        protected unsafe ReportSize( IStructHolder owner, void* pointer, UInt32 id ) : base( owner, pointer, id ){ }
        protected ReportSize( IStructHolder holder, UInt32 id ) : base( holder, id ){ }
        internal unsafe product.subsystem.reporting.ReportSize* ToNativePointer() { return (product.subsystem.reporting.ReportSize*)GetNativeValue(); }



        #region Свойства

        /// <summary>
        /// Имя соответствующего элемента карты.
        /// </summary>
        public unsafe String Name
        {
            get
            {
                // The text is copied into managed memory. The returned Name stays valid after the
                // native report record is released.
                var __tmp_res = new String(Module1.ReadNativeText( (NativeLayouts.types.NativeTextBuffer*)GetNativeValue() ));
                GC.KeepAlive(this);

                return __tmp_res;
            }
        }


        #endregion

        /// <summary>
        /// Оператор сравнения экземпляров <see cref = "ReportSize" />.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public override Boolean Equals( object obj )
        {
            if ( obj is null )
                return false;
            var __other = obj as ReportSize;
            if ( __other is null )
                return false;
            // A name alone does not identify an entry: two entries with the same name but
            // different sizes are not equal.
            var __tmp_res1 = this.Name == __other.Name && this.Size == __other.Size;
            GC.KeepAlive(this);
            GC.KeepAlive( obj );
            GC.KeepAlive(this);

            return __tmp_res1;
        }
    }
}
