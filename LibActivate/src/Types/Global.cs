/*
 * Gives the native types this library points at a C# name, most as empty structs that only type a
 * pointer. Where StructLayout fixes a size, code can allocate, clear or step through the type by
 * that many bytes. For example, the host's licence check allocates 188 bytes for an ActivateCheck,
 * zeroes them and finds its ProgInfo at byte 96. The enums name numbers that calls pass in or
 * write back, so their member order fixes those numbers.
 */
using System.Runtime.InteropServices;

internal struct __std_type_info_data { }
internal struct _iobuf { }
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct _RTL_CRITICAL_SECTION { }
[StructLayout(LayoutKind.Sequential, Size = 188)]
internal struct ActivateCheck { }
internal struct ActivationRegEntry { }
/// <summary>
/// Activated is 0, NotAttempted 1, Cancelled 2 and Refused 3. An int written back by a check is
/// cast to this for printing, and a number outside 0 to 3 prints as its digits.
/// </summary>
internal enum ActivationReturnValue { Activated, NotAttempted, Cancelled, Refused }
internal struct AllocatorBinding { }
internal struct AlternateFallbackTypeHolder
{
    internal struct has_fallback_type_ { }
}
internal struct CodecvtFacet { }
internal struct ConstIterator { }
internal struct DosPath
{
    internal enum DefaultBehaviorType { DefaultMissingParts }
}
internal struct EntryVector { }
internal struct FacetHandle { }
internal struct FacetHolder { }
internal struct Filename { }
internal struct FNEActivation { }
internal struct FNEActivationHelperBase { }
internal struct FNEActivationHelperWin { }
[StructLayout(LayoutKind.Sequential, Size = 88)]
internal struct FNELicense { }
internal struct HWND__ { }
internal enum LevCode { }
internal struct LicensePointer { }
internal struct LicenseVector { }
internal struct LicenseVectorView { }
internal struct LicensingService { }
internal struct LicensingServiceWin { }
internal struct LocatableService { }
internal struct ManagedStream
{
    internal enum _Initfl { _Newfl, _Openfl, _Closefl }
}
internal struct ManagedStringHolder { }
internal struct NodeBase { }
internal struct NodeHolder { }
/// <summary>
/// Values count up from 0 in order, so PC_BUSINESS_2021 is 13, the number the licence check stores
/// at byte 20 of a ProgInfo. Inserting a member renumbers every member after it.
/// </summary>
internal enum OfficeVer
{
    PC_HOME_2007, PC_HOME_2010, PC_HOME_2013, PC_HOME_2016, PC_HOME_2019, PC_HOME_2021, PC_HOME_2022, PC_HOME_2024,
    PC_BUSINESS_2007, PC_BUSINESS_2010, PC_BUSINESS_2013, PC_BUSINESS_2016, PC_BUSINESS_2019, PC_BUSINESS_2021, PC_BUSINESS_2022, PC_BUSINESS_2024,
    PC_ELITE_2007, PC_ELITE_2010, PC_ELITE_2013, PC_ELITE_2016, PC_ELITE_2019, PC_RETAIL_2021, OhnePrefix
}
/// <summary>
/// Prod1 to Prod33 are 1 to 33, then a gap: Prod90 is 90 and ProdOther 91.
/// </summary>
internal enum ProdCode
{
    ProdNone, Prod1, Prod2, Prod3, Prod4, Prod5, Prod6, Prod7,
    Prod8, Prod9, Prod10, Prod11, Prod12, Prod13, Prod14, Prod15,
    Prod16, Prod17, Prod18, Prod19, Prod20, Prod21, Prod22, Prod23,
    Prod24, Prod25, Prod26, Prod27, Prod28, Prod29, Prod30, Prod31,
    Prod32, Prod33, Prod90 = 90, ProdOther
}
internal struct ProgInfo
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ValidProductAndLevel { }
}
internal struct ProgramState { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct SBlock { }
internal struct SignalsLicenseSystemWin { }
[StructLayout(LayoutKind.Sequential, Size = 100)]
internal struct SignalsServiceLegacy { }
internal struct SKU_FNELicense { }
internal enum SKUActivated { PC_RETAIL, PC_VL, PC_RETAIL_NOT_GENUINE, PC_OTHERTYPE }
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct SpanPair { }
internal struct StorageSlot { }
internal struct StreamState { }
internal struct StringFillBuffer { }
internal struct StringGrowthBuffer { }
/// <summary>
/// Nine ints in the order of C's struct tm, 36 bytes in all; as in C, tm_mon counts from 0 and
/// tm_year from 1900.
/// </summary>
internal struct tm
{
    internal int tm_sec, tm_min, tm_hour, tm_mday, tm_mon, tm_year, tm_wday, tm_yday, tm_isdst;
}
internal struct type_info { }
internal struct UserInfo { }
internal struct UTF8String { }
internal struct UTF8StringBase { }
internal struct VectorIterator { }
