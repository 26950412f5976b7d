/*
 * Low-level helpers for a licensing and activation module that work directly on native memory at
 * fixed byte offsets, with pointers stored as 32-bit words. Product codes are grouped into
 * families, and a program's candidate product and level pairs are checked against a potential
 * parent, with the first match recorded back into the program record. String helpers measure
 * null-terminated input and splice old and new characters into a fresh buffer. Critical-section
 * wrappers pair enter and leave through a locker. License vectors are handled as three pointers
 * over 88-byte records, and deque helpers read size, offset and map fields and allocate storage,
 * using the aligned path from 4096 bytes up.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Collapses related codes into one representative: Prod32 gives Prod1, Prod28 gives Prod2,
    /// Prod24 and Prod31 give Prod4, and Prod33 gives Prod17. ProdNone, Prod27 and Prod30 give
    /// ProdNone, and the long list below maps each code to itself.
    /// </summary>
    internal static ProdCode ProductCodeToProductFamilyCode(ProdCode prod)
    {
        switch (prod)
        {
            case ProdCode.ProdNone:
            case ProdCode.Prod27:
            case ProdCode.Prod30:
                return ProdCode.ProdNone;
            case ProdCode.Prod1:
            case ProdCode.Prod32:
                return ProdCode.Prod1;
            case ProdCode.Prod2:
            case ProdCode.Prod28:
                return ProdCode.Prod2;
            case ProdCode.Prod4:
            case ProdCode.Prod24:
            case ProdCode.Prod31:
                return ProdCode.Prod4;
            case ProdCode.Prod17:
            case ProdCode.Prod33:
                return ProdCode.Prod17;
            case ProdCode.Prod3:
            case ProdCode.Prod5:
            case ProdCode.Prod6:
            case ProdCode.Prod8:
            case ProdCode.Prod9:
            case ProdCode.Prod10:
            case ProdCode.Prod11:
            case ProdCode.Prod12:
            case ProdCode.Prod13:
            case ProdCode.Prod14:
            case ProdCode.Prod15:
            case ProdCode.Prod16:
            case ProdCode.Prod18:
            case ProdCode.Prod19:
            case ProdCode.Prod20:
            case ProdCode.Prod21:
            case ProdCode.Prod22:
            case ProdCode.Prod23:
            case ProdCode.Prod25:
            case ProdCode.Prod26:
            case ProdCode.Prod29:
            case ProdCode.Prod90:
                return prod;
            // Any code not named in a case, ProdOther itself included, falls here.
            default:
                return ProdCode.ProdOther;
        }
    }

    /// <summary>
    /// Walks the candidate product and level pairs in order and accepts the first one that the
    /// four-argument overload validates against the given parent. That winning pair is copied into
    /// the record at offsets 12 and 16 and true is returned. If no pair matches, or the vector is
    /// empty, nothing is written and the result is false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsValidatedBy(ProgInfo* whatToActivate, ProdCode potentialParentProd, LevCode potentialParentLev)
    {
        std.VectorBase* validProducts = (std.VectorBase*)whatToActivate;
        // The vector's begin pointer is at offset 0 and its end pointer at offset 4, each read as
        // a 32-bit word, so this layout holds only for 32-bit pointers.
        ProgInfo.ValidProductAndLevel* current = (ProgInfo.ValidProductAndLevel*)*(uint*)validProducts;
        ProgInfo.ValidProductAndLevel* last = (ProgInfo.ValidProductAndLevel*)*(uint*)((byte*)validProducts + 4);
        while (current != last)
        {
            // Each pair is 8 bytes, with the product code at offset 0 and the level at offset 4,
            // which matches the stride used at the loop's end.
            ProdCode prod = *(ProdCode*)current;
            LevCode lev = *(LevCode*)((byte*)current + 4);
            if (IsValidatedBy(prod, lev, potentialParentProd, potentialParentLev))
            {
                *(ProdCode*)((byte*)whatToActivate + 12) = prod;
                *(LevCode*)((byte*)whatToActivate + 16) = lev;
                return true;
            }
            current = (ProgInfo.ValidProductAndLevel*)((byte*)current + 8);
        }
        return false;
    }

    /// <summary>
    /// Accepts a parent version up to 0.01 below the checked version, provided the parent version
    /// is not flagged invalid. For example, checking 2.0 against 1.995 gives 1.99 &lt;= 1.995,
    /// which is true, while 2.0 against 1.98 is false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsValidatedBy(double verToBeChecked, double potentialParentVer)
    {
        return verToBeChecked - 0.01 <= potentialParentVer && !IsInvalidVersion(potentialParentVer);
    }

    /// <summary>
    /// Scans _Ptr for its null terminator to get the length, then defers to the overload that takes
    /// an explicit count, so _Ptr must be non-null and terminated.
    /// </summary>
    internal unsafe static std.BasicString* AssignFromCString(std.BasicString* str, uint _Off, uint _Nx, sbyte* _Ptr)
    {
        sbyte* end = _Ptr;
        while (*end != 0) end++;
        return AssignFromCString(str, _Off, _Nx, _Ptr, (uint)(end - _Ptr));
    }

    /// <summary>
    /// Builds the result of replacing _Nx characters at _Off with _Count new ones in the new
    /// buffer. For old "abcdef" (size 6) with _Off 2, _Nx 2 and "XYZ" (count 3), it copies "ab",
    /// then "XYZ", then 6-2-2+1 = 3 bytes "ef\0", giving "abXYZef". The +1 carries the terminator,
    /// so _New_ptr needs _Old_size - _Nx + _Count + 1 bytes.
    /// </summary>
    internal unsafe static void InsertIntoBuffer(std.cb.__l2.ait* functor, sbyte* _New_ptr, sbyte* _Old_ptr, uint _Old_size, uint _Off, uint _Nx, sbyte* _Ptr, uint _Count)
    {
        memcpy(_New_ptr, _Old_ptr, _Off);
        memcpy(_New_ptr + _Off, _Ptr, _Count);
        memcpy(_New_ptr + _Off + _Count, _Old_ptr + _Off + _Nx, _Old_size - _Nx - _Off + 1u);
    }

    /// <summary>
    /// Placement form: it allocates nothing and hands back _Where unchanged, ignoring size and tag.
    /// The overloads below behave the same way.
    /// </summary>
    internal unsafe static void* PlacementNew(uint size, void* _Where, au.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static void NoOpStub1()
    {
    }

    internal static void NoOpStub2()
    {
    }

    /// <summary>
    /// The result is exactly what ShowLicensingDialog returns; the service pointer is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsLicensedInstance(LicensingServiceWin* service)
    {
        return ShowLicensingDialog();
    }

    /// <summary>
    /// Posts WM_CLOSE (16) asynchronously to the application's main window, so the window closes
    /// later on its own thread. If no main window handle exists, nothing is posted.
    /// </summary>
    internal unsafe static void CloseMainWindow(LicensingServiceWin* service)
    {
        HWND__* window = GetApplicationMainWindowHandle();
        if (window != null) PostMessageW(window, 16u, 0u, 0);
    }

    /// <summary>
    /// The buffer counts as empty when the 32-bit length at offset 16 is zero; the character data
    /// is not examined.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsEmptyStringBuffer(std.StringBuffer* buffer)
    {
        return *(int*)((byte*)buffer + 16) == 0;
    }

    internal unsafe static void* PlacementNew(uint size, void* _Where, af.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Two entries are equal when their strings at offset 24, the single bytes at 144 and 145, and
    /// the 64-bit values at 152 all match. Evaluation stops at the first mismatch, and no other
    /// bytes take part.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AreRegEntriesEqual(ActivationRegEntry* entry, ActivationRegEntry* rhs)
    {
        return EqualsString((std.BasicString*)((byte*)entry + 24), (std.BasicString*)((byte*)rhs + 24))
            && *((byte*)entry + 144) == *((byte*)rhs + 144)
            && *((byte*)entry + 145) == *((byte*)rhs + 145)
            && *(long*)((byte*)entry + 152) == *(long*)((byte*)rhs + 152);
    }

    internal unsafe static void* PlacementNew(uint size, void* _Where, aw.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Returns _Time1 minus _Time2 in seconds, so (100, 40) gives 60.0 and swapping the arguments
    /// gives -60.0.
    /// </summary>
    internal static double DiffTimeSeconds(long _Time1, long _Time2)
    {
        return _difftime64(_Time1, _Time2);
    }

    /// <summary>
    /// _mktime64 reads _Tm as local time, normalizes out-of-range fields in place, and returns -1
    /// when the time cannot be represented.
    /// </summary>
    internal unsafe static long ToUnixTime2(tm* _Tm)
    {
        return _mktime64(_Tm);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsLicenseDifferent(FNELicense* license, FNELicense* rhs)
    {
        return !LicensesEqual(license, rhs);
    }

    /// <summary>
    /// Stores the flag as the single byte at offset 48 of the license.
    /// </summary>
    internal unsafe static void SetLicenseFlag(FNELicense* license, bool* exp)
    {
        *((byte*)license + 48) = *(byte*)exp;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsActivationFlagSet(FNEActivation* activation)
    {
        return *((byte*)activation + 4) != 0;
    }

    /// <summary>
    /// The section must be initialized here before any Acquire or locker uses it. A contending
    /// thread spins up to 4000 times before it blocks.
    /// </summary>
    internal unsafe static cs.CriticalSection* InitCriticalSection(cs.CriticalSection* section)
    {
        InitializeCriticalSectionAndSpinCount((_RTL_CRITICAL_SECTION*)section, 4000u);
        return section;
    }

    /// <summary>
    /// Call this only after no thread holds or waits on the section.
    /// </summary>
    internal unsafe static void DisposeCriticalSection(cs.CriticalSection* section)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)section);
    }

    internal unsafe static void AcquireCriticalSection(cs.CriticalSection* section)
    {
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)section);
    }

    internal unsafe static void ReleaseCriticalSection(cs.CriticalSection* section)
    {
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)section);
    }

    /// <summary>
    /// Records the section in the locker's first word before entering, so ReleaseLocker knows which
    /// section to leave. Each locker created here must be released exactly once on the same thread.
    /// </summary>
    internal unsafe static cs.CriticalSectionLocker* CreateCriticalSectionLocker(cs.CriticalSectionLocker* locker, cs.CriticalSection* section)
    {
        *(cs.CriticalSection**)locker = section;
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)section);
        return locker;
    }

    /// <summary>
    /// A locker whose stored section is null leaves nothing, which makes a cleared locker harmless
    /// to release.
    /// </summary>
    internal unsafe static void ReleaseLocker(cs.CriticalSectionLocker* locker)
    {
        cs.CriticalSection* section = *(cs.CriticalSection**)locker;
        if (section != null)
        {
            LeaveCriticalSection((_RTL_CRITICAL_SECTION*)section);
        }
    }

    /// <summary>
    /// Moves the three vector pointers (first, last, end of storage) from _Right into target and
    /// zeroes them in _Right, leaving the source empty. Every pointer is read before the target is
    /// written, so passing the same vector as both arguments leaves it unchanged.
    /// </summary>
    internal unsafe static std.ActivatedLicenseSet* MoveAssignVector(std.ActivatedLicenseSet* target, std.ActivatedLicenseSet* _Right)
    {
        uint* source = (uint*)_Right;
        FNELicense* end = (FNELicense*)source[2];
        source[2] = 0;
        FNELicense* last = (FNELicense*)source[1];
        source[1] = 0;
        FNELicense* first = (FNELicense*)source[0];
        source[0] = 0;
        uint* destination = (uint*)target;
        destination[0] = (uint)first;
        destination[1] = (uint)last;
        destination[2] = (uint)end;
        return target;
    }

    /// <summary>
    /// Uses the small-buffer rule: a capacity of 16 or more at offset 20 means the characters live
    /// on the heap at the pointer stored in offset 0. Otherwise they sit inline from offset 0. The
    /// length at offset 16 is added, so capacity 15 and length 5 give str + 5.
    /// </summary>
    internal unsafe static sbyte* GetStringEndPointer(std.BasicString* str)
    {
        sbyte* data = (sbyte*)str;
        if (16u <= *(uint*)((byte*)str + 20)) data = *(sbyte**)str;
        return data + *(int*)((byte*)str + 16);
    }

    internal unsafe static sbyte* GetStringDataPointer(std.BasicString* str)
    {
        sbyte* data = (sbyte*)str;
        if (16u <= *(uint*)((byte*)str + 20)) data = *(sbyte**)str;
        return data;
    }

    /// <summary>
    /// Swaps the operands so the comparison runs through the overload that takes the string first.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool EqualsCString(sbyte* _Left, std.BasicString* _Right)
    {
        return EqualsCString(_Right, _Left);
    }

    internal unsafe static std.ActivatedLicenseSet* PassThroughVector(std.ActivatedLicenseSet* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Stores the new pointer and returns the one it replaced.
    /// </summary>
    internal unsafe static FNELicense* ExchangePointer(FNELicense** _Val, void** _New_val)
    {
        FNELicense* old = *_Val;
        *_Val = (FNELicense*)*_New_val;
        return old;
    }

    /// <summary>
    /// Copies the three pointer values into the result's first three words; the tag and _Val1 are
    /// not used.
    /// </summary>
    internal unsafe static std.ContainerRef* MakeTripleIterator(std.ContainerRef* result, std._One_then_variadic_args_t tag, std.ContainerView* _Val1, FNELicense** first, FNELicense** last, FNELicense** end)
    {
        uint* fields = (uint*)result;
        fields[0] = (uint)*first;
        fields[1] = (uint)*last;
        fields[2] = (uint)*end;
        return result;
    }

    internal unsafe static void NoOpIteratorCheck(std.ContainerView* _Left, std.ContainerView* _Right)
    {
    }

    internal unsafe static FNELicense* DereferenceIterator(FNELicense** _It)
    {
        return *_It;
    }

    internal unsafe static std.ContainerData* InitThreePointerRange(std.ContainerData* data, FNELicense* _First, FNELicense* _Last, FNELicense* _End)
    {
        uint* fields = (uint*)data;
        fields[0] = (uint)_First;
        fields[1] = (uint)_Last;
        fields[2] = (uint)_End;
        return data;
    }

    internal unsafe static FNELicense** IdentityIterator(FNELicense** _Arg)
    {
        return _Arg;
    }

    internal unsafe static void ValidateIteratorRange(FNELicense** _First, FNELicense** _Last)
    {
    }

    /// <summary>
    /// License records are 88 bytes, so a 264-byte span counts as 3 licenses.
    /// </summary>
    internal unsafe static int CountLicensesBetween(FNELicense* _First, FNELicense* _Last)
    {
        return (int)(((byte*)_Last - (byte*)_First) / 88);
    }

    /// <summary>
    /// Moves by _Off whole 88-byte records; a negative _Off moves backwards.
    /// </summary>
    internal unsafe static FNELicense* AdvanceLicensePointer(FNELicense* _First, int _Off)
    {
        return (FNELicense*)((byte*)_First + _Off * 88);
    }

    /// <summary>
    /// Copy-constructs each source license into consecutive 88-byte slots that have not been
    /// constructed yet. It returns the slot just past the last one written, or _Dest itself for an
    /// empty range.
    /// </summary>
    internal unsafe static FNELicense* CopyLicenseRange(FNELicense* _First, FNELicense* _Last, FNELicense* _Dest)
    {
        while (_First != _Last)
        {
            CopyConstructLicense(_Dest, _First);
            _Dest = (FNELicense*)((byte*)_Dest + 88);
            _First = (FNELicense*)((byte*)_First + 88);
        }
        return _Dest;
    }

    internal unsafe static void AdvanceLicenseIterator(FNELicense** _Where, int _Off)
    {
        *_Where = (FNELicense*)((byte*)*_Where + _Off * 88);
    }

    internal unsafe static void* PlacementNew(uint size, void* _Where, ax.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Points the proxy back at its container and clears the second word.
    /// </summary>
    internal unsafe static std._Container_proxy* InitContainerProxy(std._Container_proxy* proxy, std._Container_base12* _Mycont_)
    {
        *(uint*)proxy = (uint)_Mycont_;
        *(uint*)((byte*)proxy + 4) = 0;
        return proxy;
    }

    internal unsafe static void NoOpContainerCleanup(std._Container_base12* container)
    {
    }

    /// <summary>
    /// The block holds l and r as two 32-bit words at offsets 0 and 4.
    /// </summary>
    internal unsafe static SBlock* SetBlockRange(SBlock* block, uint l, uint r)
    {
        *(int*)block = (int)l;
        *(int*)((byte*)block + 4) = (int)r;
        return block;
    }

    [SpecialName]
    internal unsafe static SBlock* CopyBlock(SBlock* block, SBlock* roBlock)
    {
        *(int*)block = *(int*)roBlock;
        *(int*)((byte*)block + 4) = *(int*)((byte*)roBlock + 4);
        return block;
    }

    /// <summary>
    /// Truncates the pointer to 32 bits, which is exact only when pointers are 32-bit.
    /// </summary>
    internal unsafe static uint PTR_TO_UINT32(void* x)
    {
        return (uint)x;
    }

    /// <summary>
    /// A bit queue is laid over a byte deque, so initializing the deque initializes the queue.
    /// </summary>
    internal unsafe static ax.BitQueue* InitBitQueue(ax.BitQueue* queue)
    {
        InitByteDeque((std.akg*)queue);
        return queue;
    }

    /// <summary>
    /// Pushes the n low-order bits least significant first. For example, bits 6 (binary 110) with n
    /// 3 pushes 0, 1, 1. An n of 0 or less pushes nothing, and any n above 8 pushes zeros once the
    /// shifts have emptied the byte.
    /// </summary>
    internal unsafe static void PushBits(ax.BitQueue* queue, byte bits, int n)
    {
        for (int i = 0; i < n; i++)
        {
            PushBit(queue, (byte)(bits & 1));
            bits = (byte)(bits >> 1);
        }
    }

    internal unsafe static void ResetBitQueue(ax.BitQueue* queue)
    {
        ClearByteDeque((std.akg*)queue);
    }

    /// <summary>
    /// A null output is tolerated and skipped.
    /// </summary>
    internal unsafe static void csBase64FreeOutput(sbyte* output)
    {
        if (output != null) FreeMemory(output);
    }

    internal unsafe static void SetBytePointer(std.akg* deque, byte* _Val)
    {
        StoreByte(deque, _Val);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsContainerEmpty(std.akg* deque)
    {
        // The deque's element count is the 32-bit word at offset 16.
        return *(int*)((byte*)deque + 16) == 0;
    }

    /// <summary>
    /// Copies _Old_size + 1 bytes so the terminator travels with the text.
    /// </summary>
    internal unsafe static void CopyStringWithTerminator(std.cc.__l11.akd* functor, sbyte* _New_ptr, sbyte* _Old_ptr, uint _Old_size)
    {
        memcpy(_New_ptr, _Old_ptr, _Old_size + 1u);
    }

    /// <summary>
    /// Applies the same inline-or-heap choice as GetStringDataPointer and then adds _Off, without
    /// checking it against the length.
    /// </summary>
    internal unsafe static sbyte* GetStringOffsetPointer(std.BasicString* str, uint _Off)
    {
        sbyte* data = (sbyte*)str;
        if (16u <= *(uint*)((byte*)str + 20)) data = *(sbyte**)str;
        return data + _Off;
    }

    internal unsafe static byte* GetBytePointerFromIter(std.akh* iterator)
    {
        return GetBlockIteratorByte((std.akk*)iterator);
    }

    internal unsafe static uint* GetSizeRef(std.akg* deque)
    {
        return (uint*)((byte*)deque + 16);
    }

    internal unsafe static uint* GetCapacityRef(std.akg* deque)
    {
        return (uint*)((byte*)deque + 16);
    }

    /// <summary>
    /// The word at offset 12 is the starting offset that MakeDequeIterator places in a new
    /// iterator.
    /// </summary>
    internal unsafe static uint* GetMaskRef(std.akg* deque)
    {
        return (uint*)((byte*)deque + 12);
    }

    /// <summary>
    /// The map of block pointers is stored at offset 4.
    /// </summary>
    internal unsafe static byte*** GetMapRef(std.akg* deque)
    {
        return (byte***)((byte*)deque + 4);
    }

    internal unsafe static std.aki* CastToIterator(std.akg* deque)
    {
        return (std.aki*)deque;
    }

    internal unsafe static std.akj* CastToNodeIterator(std.akg* deque)
    {
        return (std.akj*)deque;
    }

    internal unsafe static void NoOpDeque(std.akg* deque)
    {
    }

    /// <summary>
    /// Elements fill 16-byte blocks, and the map size at offset 8 must be a power of two for size
    /// minus 1 to act as a mask. With a map size of 8, offset 70 gives 70/16 = 4 and 4 &amp; 7 = 4,
    /// while offset 300 gives 18 &amp; 7 = 2 as it wraps around.
    /// </summary>
    internal unsafe static uint ComputeBucketIndex(std.akg* deque, uint _Off)
    {
        return _Off / 16u & (uint)(*(int*)((byte*)deque + 8) - 1);
    }

    /// <summary>
    /// The iterator pairs the deque pointer with the deque's starting offset at 12, so it points at
    /// the first element.
    /// </summary>
    internal unsafe static std.akh* MakeDequeIterator(std.akg* deque, std.akh* result)
    {
        uint offset = *(uint*)((byte*)deque + 12);
        *(uint*)result = (uint)deque;
        *(uint*)((byte*)result + 4) = offset;
        return result;
    }

    internal unsafe static std.akh* InitDequeIterator(std.akh* iterator, uint offset, std._Container_base12* container)
    {
        *(uint*)iterator = (uint)container;
        *(uint*)((byte*)iterator + 4) = offset;
        return iterator;
    }

    internal unsafe static std.akk* InitDequeBlockIterator(std.akk* iterator, uint _Off, std._Container_base12* _Pdeque)
    {
        *(uint*)iterator = (uint)_Pdeque;
        *(uint*)((byte*)iterator + 4) = _Off;
        return iterator;
    }

    internal unsafe static std.akj* CastToDequeBase(std.akl* deque)
    {
        return (std.akj*)deque;
    }

    /// <summary>
    /// The map size at offset 8 is the count that the bucket computations mask with.
    /// </summary>
    internal unsafe static uint* GetHeadRef(std.akg* deque)
    {
        return (uint*)((byte*)deque + 8);
    }

    internal unsafe static std.aki* CastToMapIterator(std.akg* deque)
    {
        return (std.aki*)deque;
    }

    /// <summary>
    /// Uses the same 16-per-block and power-of-two mask as ComputeBucketIndex, read through the map
    /// view.
    /// </summary>
    internal unsafe static uint ComputeMapBucket(std.aki* map, uint _Off)
    {
        return _Off / 16u & (uint)(*(int*)((byte*)map + 8) - 1);
    }

    /// <summary>
    /// The array's characters begin 42 bytes into the object.
    /// </summary>
    internal unsafe static char* GetArrayCharData(g.lq* _Array)
    {
        return (char*)((byte*)_Array + 42);
    }

    internal unsafe static byte* IdentityBytePointer(byte* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static void NoOpAllocDestroy(std.akj* allocator, byte* _Ptr)
    {
    }

    internal unsafe static std.akp* ReturnAllocator(std.akp* allocator, std.akj* source)
    {
        return allocator;
    }

    internal unsafe static std._Container_proxy* ExchangeProxyPointer(std._Container_proxy** _Val, void** _New_val)
    {
        std._Container_proxy* old = *_Val;
        *_Val = (std._Container_proxy*)*_New_val;
        return old;
    }

    /// <summary>
    /// Zeroes all five 32-bit fields, leaving an empty map with no blocks.
    /// </summary>
    internal unsafe static std.akl* InitZeroedDequeMap(std.akl* map, std._Zero_then_variadic_args_t tag)
    {
        int* fields = (int*)map;
        fields[0] = 0;
        fields[1] = 0;
        fields[2] = 0;
        fields[3] = 0;
        fields[4] = 0;
        return map;
    }

    /// <summary>
    /// Allocates one 8-byte proxy, points it back at the container, clears its second word, and
    /// stores the proxy in the container's first word, linking the two both ways.
    /// </summary>
    internal unsafe static void InitContainerHead(std._Container_base12* container, std.akp* _Al)
    {
        std._Container_proxy* proxy = AllocateProxyBlock(_Al, 1u);
        *(uint*)proxy = (uint)container;
        *(uint*)((byte*)proxy + 4) = 0;
        *(uint*)container = (uint)proxy;
    }

    internal unsafe static std.akm* ReturnAllocatorFor(std.akm* allocator, std.akj* source)
    {
        return allocator;
    }

    internal unsafe static void NoOpPointerRelease(byte** _Obj)
    {
    }

    internal unsafe static std.aki* IdentityMapIterator(std.aki* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Counts above 536870911 are rejected because count * 8 would overflow 32 bits; 536870912 * 8
    /// is 2^32. Requests of 4096 bytes or more take the aligned path, and a count of zero returns
    /// null without allocating.
    /// </summary>
    internal unsafe static std._Container_proxy* AllocateProxyBlock(std.akp* allocator, uint _Count)
    {
        if (_Count > 536870911u) ThrowLengthError();
        uint bytes = _Count * 8u;
        void* memory;
        if (bytes >= 4096u) memory = AllocateAligned(bytes);
        else if (bytes != 0u) memory = AllocateMemory(bytes);
        else memory = null;
        return (std._Container_proxy*)memory;
    }

    internal unsafe static std.aki* ZeroMapIterator(std.aki* map)
    {
        int* fields = (int*)map;
        fields[0] = 0;
        fields[1] = 0;
        fields[2] = 0;
        fields[3] = 0;
        fields[4] = 0;
        return map;
    }

    /// <summary>
    /// Uses the same size split as AllocateProxyBlock, but no overflow check is needed since _Count
    /// is already in bytes.
    /// </summary>
    internal unsafe static byte* AllocateBytes(std.akj* allocator, uint _Count)
    {
        void* memory;
        if (_Count >= 4096u) memory = AllocateAligned(_Count);
        else if (_Count != 0u) memory = AllocateMemory(_Count);
        else memory = null;
        return (byte*)memory;
    }

    internal unsafe static std.akj* IdentityAllocator(std.akj* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Measures the null-terminated wide string, then calls the overload that takes an explicit
    /// length.
    /// </summary>
    internal unsafe static std.StringBuffer* AssignWideStringAt(std.StringBuffer* buffer, uint _Off, char* _Ptr)
    {
        char* end = _Ptr;
        while (*end != '\0') end++;
        return AssignWideStringAt(buffer, _Off, _Ptr, (uint)(end - _Ptr));
    }

    internal unsafe static std.StringBuffer* AssignWideString(std.StringBuffer* buffer, char* _Ptr)
    {
        char* end = _Ptr;
        while (*end != '\0') end++;
        return AssignWideString(buffer, _Ptr, (uint)(end - _Ptr));
    }

    internal unsafe static std._Container_base12* ResetContainerHead(std._Container_base12* container)
    {
        *(uint*)container = 0;
        return container;
    }

    /// <summary>
    /// Counts above 1073741823 are rejected because count * 4 would overflow 32 bits. Zero yields
    /// null.
    /// </summary>
    internal unsafe static byte** AllocatePointerArray(std.akm* allocator, uint _Count)
    {
        if (_Count > 1073741823u) ThrowLengthError();
        uint bytes = _Count * 4u;
        void* memory;
        if (bytes >= 4096u) memory = AllocateAligned(bytes);
        else if (bytes != 0u) memory = AllocateMemory(bytes);
        else memory = null;
        return (byte**)memory;
    }

    /// <summary>
    /// Inserts without removing anything: the old tail from _Off, terminator included, follows the
    /// new characters. With old size 5, _Off 2 and _Count 3, the copies are 2, 3 and 4 chars,
    /// giving 8 characters plus the terminator. Sizes are doubled because each char is 2 bytes.
    /// </summary>
    internal unsafe static void InsertWideChars(std.bx.__l2.ake* functor, char* _New_ptr, char* _Old_ptr, uint _Old_size, uint _Off, char* _Ptr, uint _Count)
    {
        memcpy(_New_ptr, _Old_ptr, _Off * 2u);
        memcpy(_New_ptr + _Off, _Ptr, _Count * 2u);
        memcpy(_New_ptr + _Off + _Count, _Old_ptr + _Off, (_Old_size - _Off + 1u) * 2u);
    }

    /// <summary>
    /// Writes the terminator explicitly after the appended text instead of copying the old one.
    /// </summary>
    internal unsafe static void AppendWideChars(std.bn.__l2.fh* functor, char* _New_ptr, char* _Old_ptr, uint _Old_size, char* _Ptr, uint _Count)
    {
        memcpy(_New_ptr, _Old_ptr, _Old_size * 2u);
        memcpy(_New_ptr + _Old_size, _Ptr, _Count * 2u);
        _New_ptr[_Old_size + _Count] = '\0';
    }

    internal unsafe static std.akj* CastToAllocator(std.akg* deque)
    {
        return (std.akj*)deque;
    }

    internal unsafe static uint GetMaxSize(std.akj* allocator)
    {
        return uint.MaxValue;
    }

    internal unsafe static std.akj* CastToAllocatorBase(std.akl* map)
    {
        return (std.akj*)map;
    }

    /// <summary>
    /// Writes decimal digits leftward ending just before _RNext and returns the first digit. For
    /// 305 it stores '5', '0', then '3'. The do-while ensures 0 still produces "0", and the caller
    /// must leave room for up to 10 digits.
    /// </summary>
    internal unsafe static char* WriteDecimalBackward(char* _RNext, uint _UVal)
    {
        uint value = _UVal;
        do
        {
            _RNext--;
            *_RNext = (char)(value % 10u + '0');
            value /= 10u;
        } while (value != 0u);
        return _RNext;
    }

    internal unsafe static char* DereferenceWideChar(char** _It)
    {
        return *_It;
    }

    internal unsafe static std.StringBuffer* IdentityStringPointer(std.StringBuffer* _Arg)
    {
        return _Arg;
    }

    internal unsafe static byte* IdentityBytePtr(byte* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void CopyByteValue(std.akj* allocator, byte* _Ptr, byte* value)
    {
        *_Ptr = *value;
    }

    internal unsafe static std._Container_proxy* IdentityProxy(std._Container_proxy* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static void InitProxyFromContainer(std._Container_proxy* _Obj, std._Container_base12** container)
    {
        *(uint*)_Obj = (uint)*container;
        *(uint*)((byte*)_Obj + 4) = 0;
    }

    internal unsafe static byte** CopyPointerRange(byte** _First, byte** _Last, byte** _Dest)
    {
        return CopyPointersForward(_First, _Last, _Dest);
    }

    internal unsafe static byte** DereferencePointerIter(byte*** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Counts 4-byte slots between the two stored pointers.
    /// </summary>
    internal unsafe static int CountPointersBetween(byte*** _First, byte*** _Last)
    {
        return (int)((uint*)*_Last - (uint*)*_First);
    }

    internal unsafe static byte** AdvancePointerIter(byte*** _It, int _Off)
    {
        return *_It;
    }

    /// <summary>
    /// Zero-fills _Count pointer slots and returns the pointer just past them.
    /// </summary>
    internal unsafe static byte** ValueInitPointerRange(byte** _UFirst, uint _Count)
    {
        return ZeroFillPointers(_UFirst, (byte**)((uint*)_UFirst + _Count));
    }

    internal unsafe static void NoOpPointerRange(byte** _First, byte** _Last)
    {
    }

    /// <summary>
    /// Uses the same overflow bound as AllocatePointerArray: 1073741823 * 4 still fits in 32 bits.
    /// </summary>
    internal static uint ComputeByteCount(uint _Count)
    {
        if (_Count > 1073741823u) ThrowLengthError();
        return _Count * 4u;
    }

    internal unsafe static void NoOpWideRange(char** _First, char** _Last)
    {
    }

    internal unsafe static void* ToVoidPointer(byte* _It)
    {
        return _It;
    }

    internal unsafe static std._Container_proxy* IdentityProxyPtr(std._Container_proxy* _Val)
    {
        return _Val;
    }

    internal unsafe static void* ToVoidProxyPointer(std._Container_proxy* _It)
    {
        return _It;
    }

    internal unsafe static std._Container_base12** IdentityContainerPointer(std._Container_base12** _Arg)
    {
        return _Arg;
    }

    internal unsafe static void NoOpPointerIterRange(byte*** _First, byte*** _Last)
    {
    }

    internal unsafe static byte** CopyPointersForward(byte** _First, byte** _Last, byte** _Dest)
    {
        return MovePointerBlock(_First, _Last, _Dest);
    }

    internal unsafe static void AssignPointerIter(byte*** _It, byte*** _UIt)
    {
        *_It = *_UIt;
    }

    /// <summary>
    /// Clears the bytes between the pointers and returns _Last as the new end.
    /// </summary>
    internal unsafe static byte** ZeroFillPointers(byte** _First, byte** _Last)
    {
        memset(_First, 0, (uint)((byte*)_Last - (byte*)_First));
        return _Last;
    }

    internal unsafe static byte** DereferencePointerValue(byte*** _Val)
    {
        return *_Val;
    }

    /// <summary>
    /// Copies the second field into the first, so both point at the same place, and returns that
    /// pointer.
    /// </summary>
    internal unsafe static byte** AdvanceDequeHead(std.akt* range)
    {
        uint* fields = (uint*)range;
        fields[0] = fields[1];
        return (byte**)fields[1];
    }

    internal unsafe static void NoOpDequeCleanup(std.akt* range)
    {
    }

    /// <summary>
    /// Starts both fields at _Dest, marking an empty range.
    /// </summary>
    internal unsafe static std.akt* InitDequeWithPointer(std.akt* range, byte** _Dest)
    {
        uint* fields = (uint*)range;
        fields[0] = (uint)_Dest;
        fields[1] = (uint)_Dest;
        return range;
    }
}
