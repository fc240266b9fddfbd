namespace NorveVia.Platform.NativeInterop.Bl.Common
{
    /// <summary>
    /// Values must match the native task list; they cross the interop boundary as raw uint, so
    /// renumbering an entry breaks the native side.
    /// </summary>
    public enum TaskId : uint
    {
        //
        // ! ВНИМАНИЕ
        //
        // Если вы добавляете новую задачу или изменяете текущую не забудьте добавить ее в файл "bltasks.h".
        // Если данный файл не будет добавлен, компиляция поломает некоторые продукты.
        //

        eTASK_PROTECTION         =  0,
        eTASK_FAV                =  1,
        eTASK_MAV                =  2,
        eTASK_HTTP               =  4,
        eTASK_IDS                =  7,
        eTASK_AB                 =  8,
        eTASK_AS                 =  9,
        eTASK_PC                 = 10,
        eTASK_HIPS               = 11,

        /** Дополнительная самозащита */
        eTASK_SW2                = 12,

        eTASK_SELFPROT           = 13,
        eTASK_PDM                = 14,

        eTASK_LIC                = 15,
        eTASK_FIREWALL           = 16,
        eTASK_TRAFMON            = 17,
        eTASK_IM_CHECKER         = 18,
        eTASK_COMMON_BLTASK      = 19,  ///< Код задачи на случай, если одни и те же доступы из блЛогики будут использоваться несколькими приложениями
        eTASK_SANDBOX            = 20,
        eTASK_NETWORK_WATCHER    = 21,
        eTASK_KLTBAR             = 22,
        eTASK_WIFI_PROTECTION    = 23,

        // Enterprise-контроль
        eTASK_ENT_APPCTRL        = 32,
        eTASK_WEBCTRL            = 33,
        eTASK_DEVCTRL            = 34,

        // Анализ защищенности
        eTASK_VULSCAN_RT         = 35,

        // Шифрование данных
        eTASK_ENCRYPTION         = 36,
        eTASK_MODIFYINST         = 37,
        eTASK_KBDAUTH            = 38,

        /** Задача для безопасных сделок и платежей */
        eTASK_SAFE_BANKING       = 39,
        eTASK_DEFAULTDENY        = 40,       ///< Default deny callback 

        // Мониторинг угроз
        eTASK_ANTI_APT           = 41,

        // EP. Универсальная платформа для подключения эвристик из тех различных мест, которые этого хотят.
        eTASK_EP                 = 42,
	    eTASK_BD                 = 43,
        eTASK_AAC				 = 44,      ///< Задача по разграничению доступа к аудиоаппаратуре.
        eTASK_AMSI				 = 45,		///< Задача отвечающая за подключение к AMSI.
        eTASK_CASB               = 46,
        eTASK_DNT                = 47,
        eTASK_BRINENO                = 48,      ///< Контроль потребления вычислительных ресурсов в Endpoint-решениях

        eTASK_PURE_BACKUP        = 49,

        // Free SoftwareCleener.
        eTASK_SOFTWARECLEANER    = 50,       ///< SoftwareCleaner.
        
        eTASK_MPM                = 51,       ///< Mobile Priority Manager.
        eTASK_MPM_UPDATE         = 52,       ///< MPM Driver updater wrapper.

        // Drive health monitoring task.
        eTASK_DRIVE_HEALTH_MONITORING   = 53,

        // Другие продукты
        eTASK_MDR                = 54,
        eTASK_EDR                = 55,
        eTASK_PREVENTION         = 56,       ///< специальная eTASK_EDR_HARDENING + eTASK_EDR_PROTECTION
        eTASK_NETWORK_ISOLATION  = 57,       ///< sandboxing network isolation policy
        eTASK_LOG_INSPECTOR      = 58,
        eTASK_EDR_KATA           = 59,
        eTASK_FIM                = 60,
        eTASK_KICS               = 61,
        eTASK_KSVLA              = 62,

        /// <summary>
        /// Gaps such as 63 and 64 are left unused; a new id must not reuse a value already taken
        /// elsewhere in the list.
        /// </summary>
        eTASK_SIM                    = 65u, // начиная с этого id начинаются задачи Security Intelligence
        eTASK_SIEM                   = 66u ,
        eTASK_PORTABLE_SCANNER       = 67u ,
        eTASK_SIM_ON_ACCESS          = 68u ,
        eTASK_NDR                    = 69u ,
        eTASK_SIGMA_EVENTS_MONITORING = 70u , // Detection engineering
        eTASK_CLOUD_XDR               = 72u , // Для Detection Engineering
        eTASK_AF                      = 73u , // Анти-Фишинг
        eTASK_ANTICRYPTOR             = 80u ,
        eTASK_KUMA_AGENT              = 81u ,

        // KavAvz tasks. These ids should be the same as in kpptypes.h (at least starting 20 june 2011)
        eTASK_F_RUNTIME          = 128,      ///< Runtime host for framework.
        
        /// <summary>
        /// eTASK_SCAN shares 128 with eTASK_F_RUNTIME, so the two names are interchangeable when
        /// compared or switched on.
        /// </summary>
        eTASK_SCAN               = eTASK_F_RUNTIME,
        /// <summary>
        /// Implicit values follow on from 128: eTASK_UPDATER is 129, eTASK_ROLLBACK 130, and so on
        /// up to eTASK_TBOOT at 136.
        /// </summary>
        eTASK_UPDATER,
        eTASK_ROLLBACK,
        eTASK_SNIFFER ,
        eTASK_BACKUP ,
        eTASK_AVZ_COLLECT ,
        eTASK_AVZ_SCAN ,
        eTASK_RESTORE ,
        eTASK_TBOOT ,
        /// <summary>
        /// Explicit 137 continues straight after eTASK_TBOOT (136); inserting a name above this
        /// point would collide with it.
        /// </summary>
        eTASK_VULSCAN        = 137 ,
        eTASK_INTEGRITY_CHECK= 138 ,
        eTASK_WIPE           = 139 ,
        eTASK_SIM_ON_DEMAND  = 140 ,
        eTASK_SIM_CREATE_SNAPSHOT = 141 ,
        eTASK_OVAL_SCAN      = 142 ,
        eTASK_KSC_SERVER_BINDING = 143 ,
        eTASK_SIM_RESET_STATUS = 144 ,
        eTASK_AVZ_SCHEDULED_CLEAN = 145 ,
        
        // NSK tasks.
        eTASK_KART_MALWARE_SCAN        = 148 ,
        eTASK_KART_VULNERABILITY_SCAN = 149 ,
        eTASK_KART_DOWNLOAD_SCAN      = 150 ,

        eTASK_PERF_ANALYZER           = 151 ,

        eTASK_RA_VPN                  = 155 ,

        
        //
        // ! Для добавления новой задачи читаем вверху
        //

        // invalid section
        eTASK_InvalidTaskId = 0xffff
    }
}
