// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BufferBlock
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CheckFailedException
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CheckResultFailedException
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ConfigBlock
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EkaNativeRecord
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Exception
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IAsyncOperationController
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ICancellable
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IObject
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IOperationResultCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IServiceLocator
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Int32Block077
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Int64Block003
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Int64Block004
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Int64Block005
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Int64Block006
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Int64Block009
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Int64Block012
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Int64Block013
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Int64Block014
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Int64Block017
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Int64Block018
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Int64Block021
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Int64Block022
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Int64Block023
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Int64Block025
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Int64Block027
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Int64Block028
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Int64Block030
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IntBlock005
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IntBlock007
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IoDescriptor
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeApplicationControlSession
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeApplicationControlSessionCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBbx
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBby
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock11
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock14
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock15
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock26
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock27
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock32
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock33
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock36
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock37
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock38
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock39
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock40
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock41
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock7
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock8
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeDataHandleV2
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeEnabledString
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeEnabledValue
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeExecutionResult
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeFeatureUsageControl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle001
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle002
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle004
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle006
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle007
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle008
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle009
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle010
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle011
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle013
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle014
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle015
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle016
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle017
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle018
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle020
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle021
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle022
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle023
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle024
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle025
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle030
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle031
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle032
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle033
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle036
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle037
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle038
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle039
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle040
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle050
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle052
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle053
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle056
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle058
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle076
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle079
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle080
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle083
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle084
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle085
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle088
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle095
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle096
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle098
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle099
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle102
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle103
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle104
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle105
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle129
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle130
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeHandle131
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeIntSlot003
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeIntSlot079
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeIntSlot080
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeIntSlot081
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeIpmNewsProvider
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeJunkFileRepository
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeObject
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeOptionalLong
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeOptionalUInt
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0022
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0032
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord004
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord005
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord006
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord007
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0082
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0092
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0102
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0112
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0122
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0132
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0142
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0152
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0162
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0172
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0182
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0192
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0212
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0222
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord023
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord025
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0262
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0282
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0292
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0312
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0332
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord034
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0352
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord036
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord037
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord038
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0402
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0412
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0422
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord043
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord044
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0452
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0462
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0472
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0482
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0492
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0502
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0512
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord052
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord053
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0562
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord057
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0592
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0612
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0642
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0652
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0662
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0672
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0682
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord069
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0702
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord071
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0722
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0732
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0742
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0752
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord076
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0762
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0772
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0782
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord079
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0792
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord080
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0802
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0812
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord083
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord084
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord085
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord088
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord089
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord090
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord091
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0912
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord0922
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord1022
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord106
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord1062
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord107
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord1072
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord108
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord1102
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord111
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord112
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord113
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord1132
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord114
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord1142
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord1152
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord116
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord1162
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord117
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord1172
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord118
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord1182
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord119
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord1192
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord1202
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord121
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord1212
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord122
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord1222
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord123
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord1232
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord1242
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord1252
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord126
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord1272
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord1302
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord1312
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord1322
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord133
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord1332
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRegistryProblemRepository
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeScenarioHandle
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeSkinStorageApplier
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeStructuredFeatureUsageControl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeTaskConfig
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeUiStatisticsControl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeUiTechnicalStatisticsControl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OptionalByte
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OptionalCredentialsLayout
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OptionalProtectionSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OptionalScanSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OptionalUrlCategories
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OptionalUrlMasksList
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record012
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record022
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record032
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record042
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record052
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record062
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record072
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record082
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record09
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record10
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record102
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record11
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record112
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record122
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record13
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record132
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record142
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record152
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record162
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record17
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record172
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record182
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record19
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record192
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record20
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record202
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record21
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record212
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record22
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record222
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record232
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record24
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record242
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record25
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record252
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record262
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record27
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record272
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record28
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record302
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record312
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ResultCodeException
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct StrategyHandle
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bbg
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bci
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bcx
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdw
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct beu
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfd
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfe
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bff
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfg
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfi
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfj
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfk
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfn
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bgh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bil
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bir
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bit
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct biu
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct biv
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct biw
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bix
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct biy
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct biz
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bjc
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bjf
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bjg
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bjh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bji
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bku
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bky
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bkz
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bla
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct blb
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ble
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct blf
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct blk
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bma
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct gt
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct guid_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct hb
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct hg
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ip_endpoint_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ip_network_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct port_range_t
    {
    }
}
