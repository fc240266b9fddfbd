using System.Runtime.CompilerServices;
using System.Threading;
using NorveVia.UI.Framework.UiKit.Illustrations;

using static NorveVia.UI.Framework.UiKit.Media.Vpn.Illustrations.UIKitIllustration_Common;
using static NorveVia.UI.Framework.UiKit.Media.Vpn.Illustrations.UIKitIllustration_Flags;
using static NorveVia.UI.Framework.UiKit.Media.Vpn.Illustrations.UIKitIllustration_License;
using static NorveVia.UI.Framework.UiKit.Media.Vpn.Illustrations.UIKitIllustration_Promo;

namespace NorveVia.UI.Framework.UiKit.Media.Vpn.Illustrations {
#if NetCore
    internal static class UIKitIllustrationMetadataRegistrar {
        private static int _isRegistered = 0;

        [ModuleInitializer]
        internal static void RegisterMetadata()
        {
            if (Interlocked.CompareExchange(ref _isRegistered, 1, 0) == 0) {
                
            // ConnectionFail
            UIKitIllustrationMetadataStorage.Register(ConnectionFail, false, 150, 150);
        
            // ConnectionSuccess
            UIKitIllustrationMetadataStorage.Register(ConnectionSuccess, false, 150, 150);
        
            // AD
            UIKitIllustrationMetadataStorage.Register(AD, false, 20, 28);
        
            // AE
            UIKitIllustrationMetadataStorage.Register(AE, false, 20, 28);
        
            // AF
            UIKitIllustrationMetadataStorage.Register(AF, false, 20, 28);
        
            // AG
            UIKitIllustrationMetadataStorage.Register(AG, false, 20, 28);
        
            // AI
            UIKitIllustrationMetadataStorage.Register(AI, false, 20, 28);
        
            // AL
            UIKitIllustrationMetadataStorage.Register(AL, false, 20, 28);
        
            // AM
            UIKitIllustrationMetadataStorage.Register(AM, false, 20, 28);
        
            // AO
            UIKitIllustrationMetadataStorage.Register(AO, false, 20, 28);
        
            // AR
            UIKitIllustrationMetadataStorage.Register(AR, false, 20, 28);
        
            // AT
            UIKitIllustrationMetadataStorage.Register(AT, false, 20, 28);
        
            // AU
            UIKitIllustrationMetadataStorage.Register(AU, false, 20, 28);
        
            // AW
            UIKitIllustrationMetadataStorage.Register(AW, false, 20, 28);
        
            // AX
            UIKitIllustrationMetadataStorage.Register(AX, false, 20, 28);
        
            // AZ
            UIKitIllustrationMetadataStorage.Register(AZ, false, 20, 28);
        
            // BA
            UIKitIllustrationMetadataStorage.Register(BA, false, 20, 28);
        
            // BB
            UIKitIllustrationMetadataStorage.Register(BB, false, 20, 28);
        
            // BD
            UIKitIllustrationMetadataStorage.Register(BD, false, 20, 28);
        
            // BE
            UIKitIllustrationMetadataStorage.Register(BE, false, 20, 28);
        
            // BF
            UIKitIllustrationMetadataStorage.Register(BF, false, 20, 28);
        
            // BG
            UIKitIllustrationMetadataStorage.Register(BG, false, 20, 28);
        
            // BH
            UIKitIllustrationMetadataStorage.Register(BH, false, 20, 28);
        
            // BI
            UIKitIllustrationMetadataStorage.Register(BI, false, 20, 28);
        
            // BJ
            UIKitIllustrationMetadataStorage.Register(BJ, false, 20, 28);
        
            // BM
            UIKitIllustrationMetadataStorage.Register(BM, false, 20, 28);
        
            // BN
            UIKitIllustrationMetadataStorage.Register(BN, false, 20, 28);
        
            // BO
            UIKitIllustrationMetadataStorage.Register(BO, false, 20, 28);
        
            // BR
            UIKitIllustrationMetadataStorage.Register(BR, false, 20, 28);
        
            // BS
            UIKitIllustrationMetadataStorage.Register(BS, false, 20, 28);
        
            // BT
            UIKitIllustrationMetadataStorage.Register(BT, false, 20, 28);
        
            // BW
            UIKitIllustrationMetadataStorage.Register(BW, false, 20, 28);
        
            // BY
            UIKitIllustrationMetadataStorage.Register(BY, false, 20, 28);
        
            // BZ
            UIKitIllustrationMetadataStorage.Register(BZ, false, 20, 28);
        
            // CA
            UIKitIllustrationMetadataStorage.Register(CA, false, 20, 28);
        
            // CAF
            UIKitIllustrationMetadataStorage.Register(CAF, false, 20, 28);
        
            // CAS
            UIKitIllustrationMetadataStorage.Register(CAS, false, 20, 28);
        
            // CD
            UIKitIllustrationMetadataStorage.Register(CD, false, 20, 28);
        
            // CEU
            UIKitIllustrationMetadataStorage.Register(CEU, false, 20, 28);
        
            // CF
            UIKitIllustrationMetadataStorage.Register(CF, false, 20, 28);
        
            // CG
            UIKitIllustrationMetadataStorage.Register(CG, false, 20, 28);
        
            // CH
            UIKitIllustrationMetadataStorage.Register(CH, false, 20, 28);
        
            // CI
            UIKitIllustrationMetadataStorage.Register(CI, false, 20, 28);
        
            // CL
            UIKitIllustrationMetadataStorage.Register(CL, false, 20, 28);
        
            // CM
            UIKitIllustrationMetadataStorage.Register(CM, false, 20, 28);
        
            // CN
            UIKitIllustrationMetadataStorage.Register(CN, false, 20, 28);
        
            // CNA
            UIKitIllustrationMetadataStorage.Register(CNA, false, 20, 28);
        
            // CO
            UIKitIllustrationMetadataStorage.Register(CO, false, 20, 28);
        
            // COC
            UIKitIllustrationMetadataStorage.Register(COC, false, 20, 28);
        
            // CR
            UIKitIllustrationMetadataStorage.Register(CR, false, 20, 28);
        
            // CSA
            UIKitIllustrationMetadataStorage.Register(CSA, false, 20, 28);
        
            // CU
            UIKitIllustrationMetadataStorage.Register(CU, false, 20, 28);
        
            // CV
            UIKitIllustrationMetadataStorage.Register(CV, false, 20, 28);
        
            // CW
            UIKitIllustrationMetadataStorage.Register(CW, false, 20, 28);
        
            // CY
            UIKitIllustrationMetadataStorage.Register(CY, false, 20, 28);
        
            // CZ
            UIKitIllustrationMetadataStorage.Register(CZ, false, 20, 28);
        
            // DE
            UIKitIllustrationMetadataStorage.Register(DE, false, 20, 28);
        
            // DJ
            UIKitIllustrationMetadataStorage.Register(DJ, false, 20, 28);
        
            // DK
            UIKitIllustrationMetadataStorage.Register(DK, false, 20, 28);
        
            // DM
            UIKitIllustrationMetadataStorage.Register(DM, false, 20, 28);
        
            // DO
            UIKitIllustrationMetadataStorage.Register(DO, false, 20, 28);
        
            // DZ
            UIKitIllustrationMetadataStorage.Register(DZ, false, 20, 28);
        
            // EC
            UIKitIllustrationMetadataStorage.Register(EC, false, 20, 28);
        
            // EE
            UIKitIllustrationMetadataStorage.Register(EE, false, 20, 28);
        
            // EG
            UIKitIllustrationMetadataStorage.Register(EG, false, 20, 28);
        
            // ER
            UIKitIllustrationMetadataStorage.Register(ER, false, 20, 28);
        
            // ES
            UIKitIllustrationMetadataStorage.Register(ES, false, 20, 28);
        
            // ET
            UIKitIllustrationMetadataStorage.Register(ET, false, 20, 28);
        
            // EU
            UIKitIllustrationMetadataStorage.Register(EU, false, 20, 28);
        
            // Fastest
            UIKitIllustrationMetadataStorage.Register(Fastest, false, 20, 28);
        
            // FI
            UIKitIllustrationMetadataStorage.Register(FI, false, 20, 28);
        
            // FJ
            UIKitIllustrationMetadataStorage.Register(FJ, false, 20, 28);
        
            // FK
            UIKitIllustrationMetadataStorage.Register(FK, false, 20, 28);
        
            // FM
            UIKitIllustrationMetadataStorage.Register(FM, false, 20, 28);
        
            // FR
            UIKitIllustrationMetadataStorage.Register(FR, false, 20, 28);
        
            // GA
            UIKitIllustrationMetadataStorage.Register(GA, false, 20, 28);
        
            // GB
            UIKitIllustrationMetadataStorage.Register(GB, false, 20, 28);
        
            // GD
            UIKitIllustrationMetadataStorage.Register(GD, false, 20, 28);
        
            // GE
            UIKitIllustrationMetadataStorage.Register(GE, false, 20, 28);
        
            // GG
            UIKitIllustrationMetadataStorage.Register(GG, false, 20, 28);
        
            // GH
            UIKitIllustrationMetadataStorage.Register(GH, false, 20, 28);
        
            // GI
            UIKitIllustrationMetadataStorage.Register(GI, false, 20, 28);
        
            // GM
            UIKitIllustrationMetadataStorage.Register(GM, false, 20, 28);
        
            // GN
            UIKitIllustrationMetadataStorage.Register(GN, false, 20, 28);
        
            // GQ
            UIKitIllustrationMetadataStorage.Register(GQ, false, 20, 28);
        
            // GR
            UIKitIllustrationMetadataStorage.Register(GR, false, 20, 28);
        
            // GT
            UIKitIllustrationMetadataStorage.Register(GT, false, 20, 28);
        
            // GW
            UIKitIllustrationMetadataStorage.Register(GW, false, 20, 28);
        
            // GY
            UIKitIllustrationMetadataStorage.Register(GY, false, 20, 28);
        
            // HK
            UIKitIllustrationMetadataStorage.Register(HK, false, 20, 28);
        
            // HN
            UIKitIllustrationMetadataStorage.Register(HN, false, 20, 28);
        
            // HR
            UIKitIllustrationMetadataStorage.Register(HR, false, 20, 28);
        
            // HT
            UIKitIllustrationMetadataStorage.Register(HT, false, 20, 28);
        
            // HU
            UIKitIllustrationMetadataStorage.Register(HU, false, 20, 28);
        
            // ID
            UIKitIllustrationMetadataStorage.Register(ID, false, 20, 28);
        
            // IE
            UIKitIllustrationMetadataStorage.Register(IE, false, 20, 28);
        
            // IL
            UIKitIllustrationMetadataStorage.Register(IL, false, 20, 28);
        
            // IM
            UIKitIllustrationMetadataStorage.Register(IM, false, 20, 28);
        
            // IN
            UIKitIllustrationMetadataStorage.Register(IN, false, 20, 28);
        
            // IQ
            UIKitIllustrationMetadataStorage.Register(IQ, false, 20, 28);
        
            // IR
            UIKitIllustrationMetadataStorage.Register(IR, false, 20, 28);
        
            // IS
            UIKitIllustrationMetadataStorage.Register(IS, false, 20, 28);
        
            // IT
            UIKitIllustrationMetadataStorage.Register(IT, false, 20, 28);
        
            // JE
            UIKitIllustrationMetadataStorage.Register(JE, false, 20, 28);
        
            // JM
            UIKitIllustrationMetadataStorage.Register(JM, false, 20, 28);
        
            // JO
            UIKitIllustrationMetadataStorage.Register(JO, false, 20, 28);
        
            // JP
            UIKitIllustrationMetadataStorage.Register(JP, false, 20, 28);
        
            // KE
            UIKitIllustrationMetadataStorage.Register(KE, false, 20, 28);
        
            // KG
            UIKitIllustrationMetadataStorage.Register(KG, false, 20, 28);
        
            // KH
            UIKitIllustrationMetadataStorage.Register(KH, false, 20, 28);
        
            // KM
            UIKitIllustrationMetadataStorage.Register(KM, false, 20, 28);
        
            // KN
            UIKitIllustrationMetadataStorage.Register(KN, false, 20, 28);
        
            // KP
            UIKitIllustrationMetadataStorage.Register(KP, false, 20, 28);
        
            // KR
            UIKitIllustrationMetadataStorage.Register(KR, false, 20, 28);
        
            // KW
            UIKitIllustrationMetadataStorage.Register(KW, false, 20, 28);
        
            // KY
            UIKitIllustrationMetadataStorage.Register(KY, false, 20, 28);
        
            // KZ
            UIKitIllustrationMetadataStorage.Register(KZ, false, 20, 28);
        
            // LA
            UIKitIllustrationMetadataStorage.Register(LA, false, 20, 28);
        
            // LB
            UIKitIllustrationMetadataStorage.Register(LB, false, 20, 28);
        
            // LC
            UIKitIllustrationMetadataStorage.Register(LC, false, 20, 28);
        
            // LI
            UIKitIllustrationMetadataStorage.Register(LI, false, 20, 28);
        
            // LK
            UIKitIllustrationMetadataStorage.Register(LK, false, 20, 28);
        
            // LR
            UIKitIllustrationMetadataStorage.Register(LR, false, 20, 28);
        
            // LS
            UIKitIllustrationMetadataStorage.Register(LS, false, 20, 28);
        
            // LT
            UIKitIllustrationMetadataStorage.Register(LT, false, 20, 28);
        
            // LU
            UIKitIllustrationMetadataStorage.Register(LU, false, 20, 28);
        
            // LV
            UIKitIllustrationMetadataStorage.Register(LV, false, 20, 28);
        
            // LY
            UIKitIllustrationMetadataStorage.Register(LY, false, 20, 28);
        
            // MA
            UIKitIllustrationMetadataStorage.Register(MA, false, 20, 28);
        
            // MC
            UIKitIllustrationMetadataStorage.Register(MC, false, 20, 28);
        
            // MD
            UIKitIllustrationMetadataStorage.Register(MD, false, 20, 28);
        
            // ME
            UIKitIllustrationMetadataStorage.Register(ME, false, 20, 28);
        
            // MG
            UIKitIllustrationMetadataStorage.Register(MG, false, 20, 28);
        
            // MK
            UIKitIllustrationMetadataStorage.Register(MK, false, 20, 28);
        
            // ML
            UIKitIllustrationMetadataStorage.Register(ML, false, 20, 28);
        
            // MM
            UIKitIllustrationMetadataStorage.Register(MM, false, 20, 28);
        
            // MN
            UIKitIllustrationMetadataStorage.Register(MN, false, 20, 28);
        
            // MO
            UIKitIllustrationMetadataStorage.Register(MO, false, 20, 28);
        
            // MR
            UIKitIllustrationMetadataStorage.Register(MR, false, 20, 28);
        
            // MS
            UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.MS, false, 20, 28);
        
            // MT
            UIKitIllustrationMetadataStorage.Register(MT, false, 20, 28);
        
            // MU
            UIKitIllustrationMetadataStorage.Register(MU, false, 20, 28);
        
            // MV
            UIKitIllustrationMetadataStorage.Register(MV, false, 20, 28);
        
            // MW
            UIKitIllustrationMetadataStorage.Register(MW, false, 20, 28);
        
            // MX
            UIKitIllustrationMetadataStorage.Register(MX, false, 20, 28);
        
            // MY
            UIKitIllustrationMetadataStorage.Register(MY, false, 20, 28);
        
            // MZ
            UIKitIllustrationMetadataStorage.Register(MZ, false, 20, 28);
        
            // NA
            UIKitIllustrationMetadataStorage.Register(NA, false, 20, 28);
        
            // NE
            UIKitIllustrationMetadataStorage.Register(NE, false, 20, 28);
        
            // NG
            UIKitIllustrationMetadataStorage.Register(NG, false, 20, 28);
        
            // NI
            UIKitIllustrationMetadataStorage.Register(NI, false, 20, 28);
        
            // NL
            UIKitIllustrationMetadataStorage.Register(NL, false, 20, 28);
        
            // NO
            UIKitIllustrationMetadataStorage.Register(NO, false, 20, 28);
        
            // NP
            UIKitIllustrationMetadataStorage.Register(NP, false, 20, 28);
        
            // NZ
            UIKitIllustrationMetadataStorage.Register(NZ, false, 20, 28);
        
            // OM
            UIKitIllustrationMetadataStorage.Register(OM, false, 20, 28);
        
            // PA
            UIKitIllustrationMetadataStorage.Register(PA, false, 20, 28);
        
            // PE
            UIKitIllustrationMetadataStorage.Register(PE, false, 20, 28);
        
            // PF
            UIKitIllustrationMetadataStorage.Register(PF, false, 20, 28);
        
            // PG
            UIKitIllustrationMetadataStorage.Register(PG, false, 20, 28);
        
            // PH
            UIKitIllustrationMetadataStorage.Register(PH, false, 20, 28);
        
            // PK
            UIKitIllustrationMetadataStorage.Register(PK, false, 20, 28);
        
            // PL
            UIKitIllustrationMetadataStorage.Register(PL, false, 20, 28);
        
            // PR
            UIKitIllustrationMetadataStorage.Register(PR, false, 20, 28);
        
            // PT
            UIKitIllustrationMetadataStorage.Register(PT, false, 20, 28);
        
            // PW
            UIKitIllustrationMetadataStorage.Register(PW, false, 20, 28);
        
            // PY
            UIKitIllustrationMetadataStorage.Register(PY, false, 20, 28);
        
            // QA
            UIKitIllustrationMetadataStorage.Register(QA, false, 20, 28);
        
            // RO
            UIKitIllustrationMetadataStorage.Register(RO, false, 20, 28);
        
            // RS
            UIKitIllustrationMetadataStorage.Register(RS, false, 20, 28);
        
            // RU
            UIKitIllustrationMetadataStorage.Register(RU, false, 20, 28);
        
            // RW
            UIKitIllustrationMetadataStorage.Register(RW, false, 20, 28);
        
            // SA
            UIKitIllustrationMetadataStorage.Register(SA, false, 20, 28);
        
            // SB
            UIKitIllustrationMetadataStorage.Register(SB, false, 20, 28);
        
            // SC
            UIKitIllustrationMetadataStorage.Register(SC, false, 20, 28);
        
            // SD
            UIKitIllustrationMetadataStorage.Register(SD, false, 20, 28);
        
            // SE
            UIKitIllustrationMetadataStorage.Register(SE, false, 20, 28);
        
            // SG
            UIKitIllustrationMetadataStorage.Register(SG, false, 20, 28);
        
            // SH
            UIKitIllustrationMetadataStorage.Register(SH, false, 20, 28);
        
            // SI
            UIKitIllustrationMetadataStorage.Register(SI, false, 20, 28);
        
            // SK
            UIKitIllustrationMetadataStorage.Register(SK, false, 20, 28);
        
            // SL
            UIKitIllustrationMetadataStorage.Register(SL, false, 20, 28);
        
            // SM
            UIKitIllustrationMetadataStorage.Register(SM, false, 20, 28);
        
            // SN
            UIKitIllustrationMetadataStorage.Register(SN, false, 20, 28);
        
            // SO
            UIKitIllustrationMetadataStorage.Register(SO, false, 20, 28);
        
            // SR
            UIKitIllustrationMetadataStorage.Register(SR, false, 20, 28);
        
            // ST
            UIKitIllustrationMetadataStorage.Register(ST, false, 20, 28);
        
            // SV
            UIKitIllustrationMetadataStorage.Register(SV, false, 20, 28);
        
            // SY
            UIKitIllustrationMetadataStorage.Register(SY, false, 20, 28);
        
            // SZ
            UIKitIllustrationMetadataStorage.Register(SZ, false, 20, 28);
        
            // TC
            UIKitIllustrationMetadataStorage.Register(TC, false, 20, 28);
        
            // TD
            UIKitIllustrationMetadataStorage.Register(TD, false, 20, 28);
        
            // TG
            UIKitIllustrationMetadataStorage.Register(TG, false, 20, 28);
        
            // TH
            UIKitIllustrationMetadataStorage.Register(TH, false, 20, 28);
        
            // TJ
            UIKitIllustrationMetadataStorage.Register(TJ, false, 20, 28);
        
            // TL
            UIKitIllustrationMetadataStorage.Register(TL, false, 20, 28);
        
            // TM
            UIKitIllustrationMetadataStorage.Register(TM, false, 20, 28);
        
            // TN
            UIKitIllustrationMetadataStorage.Register(TN, false, 20, 28);
        
            // TO
            UIKitIllustrationMetadataStorage.Register(TO, false, 20, 28);
        
            // TR
            UIKitIllustrationMetadataStorage.Register(TR, false, 20, 28);
        
            // TT
            UIKitIllustrationMetadataStorage.Register(TT, false, 20, 28);
        
            // TW
            UIKitIllustrationMetadataStorage.Register(TW, false, 20, 28);
        
            // TZ
            UIKitIllustrationMetadataStorage.Register(TZ, false, 20, 28);
        
            // UA
            UIKitIllustrationMetadataStorage.Register(UA, false, 20, 28);
        
            // UG
            UIKitIllustrationMetadataStorage.Register(UG, false, 20, 28);
        
            // US
            UIKitIllustrationMetadataStorage.Register(US, false, 20, 28);
        
            // UY
            UIKitIllustrationMetadataStorage.Register(UY, false, 20, 28);
        
            // UZ
            UIKitIllustrationMetadataStorage.Register(UZ, false, 20, 28);
        
            // VC
            UIKitIllustrationMetadataStorage.Register(VC, false, 20, 28);
        
            // VE
            UIKitIllustrationMetadataStorage.Register(VE, false, 20, 28);
        
            // VG
            UIKitIllustrationMetadataStorage.Register(VG, false, 20, 28);
        
            // VN
            UIKitIllustrationMetadataStorage.Register(VN, false, 20, 28);
        
            // VU
            UIKitIllustrationMetadataStorage.Register(VU, false, 20, 28);
        
            // WS
            UIKitIllustrationMetadataStorage.Register(WS, false, 20, 28);
        
            // WW
            UIKitIllustrationMetadataStorage.Register(WW, false, 20, 28);
        
            // XK
            UIKitIllustrationMetadataStorage.Register(XK, false, 20, 28);
        
            // YE
            UIKitIllustrationMetadataStorage.Register(YE, false, 20, 28);
        
            // ZA
            UIKitIllustrationMetadataStorage.Register(ZA, false, 20, 28);
        
            // ZM
            UIKitIllustrationMetadataStorage.Register(ZM, false, 20, 28);
        
            // ZW
            UIKitIllustrationMetadataStorage.Register(ZW, false, 20, 28);
        
            // DevicesExceeded
            UIKitIllustrationMetadataStorage.Register(DevicesExceeded, false, 150, 300);
        
            // LicenseCritical
            UIKitIllustrationMetadataStorage.Register(LicenseCritical, false, 64, 64);
        
            // LicenseOk
            UIKitIllustrationMetadataStorage.Register(LicenseOk, false, 64, 64);
        
            // LicenseWarning
            UIKitIllustrationMetadataStorage.Register(LicenseWarning, false, 64, 64);
        
            // NoAvailableProvider
            UIKitIllustrationMetadataStorage.Register(NoAvailableProvider, false, 220, 400);
        
            // TooManyDevices
            UIKitIllustrationMetadataStorage.Register(TooManyDevices, false, 220, 400);
        
            // TooManyDevices2
            UIKitIllustrationMetadataStorage.Register(TooManyDevices2, false, 220, 400);
        
            // IpProtection
            UIKitIllustrationMetadataStorage.Register(IpProtection, false, 150, 300);
        
            // RegionSelection
            UIKitIllustrationMetadataStorage.Register(RegionSelection, false, 150, 300);
        
            // Slide1
            UIKitIllustrationMetadataStorage.Register(Slide1, false, 200, 200);
        
            // Slide2
            UIKitIllustrationMetadataStorage.Register(Slide2, false, 200, 200);
        
            // Slide3
            UIKitIllustrationMetadataStorage.Register(Slide3, false, 200, 200);
        
            // WhatsNew
            UIKitIllustrationMetadataStorage.Register(WhatsNew, false, 150, 300);
            }
        }
    }
#endif
}
