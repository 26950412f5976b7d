/*
 * Unmanaged helpers that act on raw pointers to native-layout structs: byte and 16-bit strings
 * that keep short text inline or on the heap depending on their capacity, shared-count holders,
 * connection handles, scope guards, critical sections and size-routed allocations. Strings pick
 * their data pointer by comparing _Myres with a fixed threshold. Holders are released through
 * SpCountedBaseRelease or RefCountBaseDecref only when their count pointer is non-null, and the
 * move helpers null the source so a later release on it does nothing. Many helpers return their
 * first argument so calls can be chained. The only shared state is the static fields biz and bet.
 */
using System.Windows.Forms;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using std;

internal partial class Module1
{
    /// <summary>
    /// _Size is ignored and _Where comes back unchanged. The caller must already own storage at
    /// _Where and build the object there itself.
    /// </summary>
    internal static unsafe void* PlacementNew(uint _Size, void* _Where)
    {
        return _Where;
    }

    internal static unsafe void DestroyExceptionPtr(std.exception_ptr* a)
    {
        __ExceptionPtrDestroy(a);
    }

    [SpecialName]
    internal static unsafe std.exception_ptr* CopyExceptionPtr(std.exception_ptr* a, std.exception_ptr* _Rhs)
    {
        // Returns a after the copy, so the call can be used as the value of an assignment
        // expression.
        __ExceptionPtrCopy(a, _Rhs);
        return a;
    }

    internal static int GetMaxIntValue()
    {
        return int.MaxValue;
    }

    /// <summary>
    /// Every size goes straight to new here. AllocateRaw and AllocateArray instead send 4096 bytes
    /// or more to AllocateLargeBlock.
    /// </summary>
    internal static unsafe void* AllocateBytes(uint _Bytes)
    {
        return @new(_Bytes);
    }

    internal static uint GetSizeValue(uint _Len)
    {
        return _Len;
    }

    /// <summary>
    /// The container, allocator and iterator base hooks here have empty bodies, so calling them
    /// changes no memory.
    /// </summary>
    internal static unsafe void ResetContainerBase(std._Container_base0* a)
    {
    }

    internal static unsafe void AssignContainerBase(std._Container_base0* a, std._Container_base0* _Right)
    {
    }

    internal static unsafe void InitContainerAllocator(
        std._Container_base0* a,
        std._Fake_allocator* _Al
    )
    {
    }

    internal static unsafe void InitIteratorBase(std._Iterator_base0* a, void* _Right)
    {
    }

    /// <summary>
    /// The copy shares _Right's _Myproxy but starts with a null _Mynextiter, so it does not take
    /// over _Right's link to the next iterator.
    /// </summary>
    [SpecialName]
    internal static unsafe std._Iterator_base12* CopyIteratorState(std._Iterator_base12* a, std._Iterator_base12* _Right)
    {
        a->_Mynextiter = null;
        a->_Myproxy = _Right->_Myproxy;
        return a;
    }

    /// <summary>
    /// Only _Myproxy is replaced. The existing _Mynextiter of a is kept.
    /// </summary>
    internal static unsafe std._Iterator_base12* AssignIteratorState(std._Iterator_base12* a, std._Iterator_base12* _Right)
    {
        a->_Myproxy = _Right->_Myproxy;
        return a;
    }

    /// <summary>
    /// Neither the allocator nor the container argument is read, and a is returned unchanged.
    /// </summary>
    internal static unsafe std._Fake_proxy_ptr_impl* InitFakeProxyPtr(std._Fake_proxy_ptr_impl* a, std._Fake_allocator* _Unnamed_0, std._Container_base0* _Unnamed_1)
    {
        return a;
    }

    internal static unsafe void ResetFakeProxyPtr(std._Fake_proxy_ptr_impl* a)
    {
    }

    internal static unsafe void DestroyRefCount(std._Ref_count_base* a)
    {
    }

    /// <summary>
    /// Returns null for every type_info argument, and a is not read.
    /// </summary>
    internal static unsafe void* GetRefCountTargetOrNull(std._Ref_count_base* a, type_info* _Unnamed_0)
    {
        return null;
    }

    /// <summary>
    /// A fresh count block starts at _Uses = 1 and _Weaks = 1. Nothing here raises or lowers them
    /// afterwards.
    /// </summary>
    internal static unsafe std._Ref_count_base* InitRefCount(std._Ref_count_base* a)
    {
        a->_Uses = 1;
        a->_Weaks = 1;
        return a;
    }

    /// <summary>
    /// showDialog is passed to cms twice, filling two bool parameters with the same value. The bool
    /// from cms is returned as is.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ActivateCheckWithDialog(
        ActivateCheck* a,
        [MarshalAs(UnmanagedType.U1)] bool showDialog,
        int* arv,
        std.BasicString* installerFolder
    )
    {
        return cms(a, showDialog, showDialog, arv, installerFolder);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsBizFlagSet()
    {
        // Reads the static biz field and does not change it.
        return biz;
    }

    internal static unsafe void ReleaseLocatableService(LocatableService* a)
    {
    }

    /// <summary>
    /// Nothing is copied from _Right. a comes back unchanged.
    /// </summary>
    [SpecialName]
    internal static unsafe std.ReferenceHolder* AssignHandle(std.ReferenceHolder* a, std.ReferenceHolder* _Right)
    {
        return a;
    }

    /// <summary>
    /// A null pi_ is the empty state. IsSharedCountEmpty tests for it, and ReleaseSharedCount skips
    /// the release when it sees it.
    /// </summary>
    internal static unsafe boost.detail.shared_count* InitSharedCount(boost.detail.shared_count* a)
    {
        a->pi_ = null;
        return a;
    }

    internal static unsafe void ReleaseSharedCount(boost.detail.shared_count* a)
    {
        // A null pi_ marks an empty handle, and nothing is released for it. The pointer is passed
        // to SpCountedBaseRelease as a 32-bit uint.
        if (a->pi_ != null)
        {
            SpCountedBaseRelease((uint)a->pi_);
        }
    }

    internal static unsafe void SwapSharedCount(
        boost.detail.shared_count* a,
        boost.detail.shared_count* r
    )
    {
        // Only the pi_ pointers trade places, through a temporary, and no count is touched. For
        // example, if a holds P and r is empty, afterwards a is empty and r holds P.
        boost.detail.sp_counted_base* ptr_11 = r->pi_;
        r->pi_ = a->pi_;
        a->pi_ = ptr_11;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSharedCountEmpty(boost.detail.shared_count* a)
    {
        return a->pi_ == null;
    }

    internal static unsafe boost.detail.weak_count* InitWeakCount(boost.detail.weak_count* a)
    {
        // A null pi_ leaves the weak count empty, as InitSharedCount does for the shared count.
        a->pi_ = null;
        return a;
    }

    /// <summary>
    /// All three arguments are ignored, and nothing is cleared.
    /// </summary>
    internal static void ClearAnyPointers(
        boost.detail.sp_any_pointer _Red,
        boost.detail.sp_any_pointer _Red_parent,
        boost.detail.sp_any_pointer _Pg
    )
    {
    }

    /// <summary>
    /// In this code only MoveScopeGuard2 can give dismissed_ another value, by copying it from a
    /// different guard.
    /// </summary>
    internal static unsafe void DismissScopeGuard(boost.signals2.detail.scope_guard_impl_base* a)
    {
        a->dismissed_ = true;
    }

    [SpecialName]
    internal static unsafe boost.signals2.detail.scope_guard_impl_base* MoveScopeGuard2(
        boost.signals2.detail.scope_guard_impl_base* a,
        boost.signals2.detail.scope_guard_impl_base* other
    )
    {
        // a takes other's state, and then other is marked dismissed so that only a stays active.
        // If other was already dismissed, both guards end up dismissed.
        a->dismissed_ = other->dismissed_;
        other->dismissed_ = true;
        return a;
    }

    internal static unsafe boost.detail.variant.copy_into* SetVariantStorage(
        boost.detail.variant.copy_into* a,
        void* storage
    )
    {
        // Only the pointer is stored. Nothing is copied into the storage.
        a->storage_ = storage;
        return a;
    }

    /// <summary>
    /// Releases the count only when pn.pi_ is non-null. pi_ is not cleared afterwards, so the
    /// holder still points at the released count.
    /// </summary>
    internal static unsafe void ReleaseSlotCount(boost.CountedHandle* a)
    {
        if (a->pn.pi_ != null)
        {
            SpCountedBaseRelease((uint)a->pn.pi_);
        }
    }

    internal static unsafe void ReleaseHiCount(boost.hi* a)
    {
        if (a->pn.pi_ != null)
        {
            SpCountedBaseRelease((uint)a->pn.pi_);
        }
    }

    /// <summary>
    /// Zeros the first two 32-bit words, which is 8 bytes. InitScopedConnection and
    /// InitConnectionHandle write the same empty state.
    /// </summary>
    internal static unsafe boost.signals2.connection* InitConnection(
        boost.signals2.connection* a
    )
    {
        ((int*)a)[0] = 0;
        ((int*)a)[1] = 0;
        return a;
    }

    internal static unsafe void DisconnectConnection(boost.signals2.connection* a)
    {
        // The connection pointer is reinterpreted as a ConnectionHandle, so the two types must
        // share the same layout at offset zero.
        DisconnectHandle((boost.ConnectionHandle*)a);
    }

    internal static unsafe void ReleaseConnectionBodyCount(boost.ConnectionBodyPtr* a)
    {
        if (a->pn.pi_ != null)
        {
            SpCountedBaseRelease((uint)a->pn.pi_);
        }
    }

    internal static unsafe boost.signals2.scoped_connection* InitScopedConnection(
        boost.signals2.scoped_connection* a
    )
    {
        ((int*)a)[0] = 0;
        ((int*)a)[1] = 0;
        return a;
    }

    /// <summary>
    /// The tag argument is ignored, and a is returned unchanged. MakeInPlaceInitIf works the same
    /// way.
    /// </summary>
    internal static unsafe boost.optional_ns.in_place_init_t* MakeInPlaceInit(
        boost.optional_ns.in_place_init_t* a,
        boost.optional_ns.in_place_init_t.init_tag _Unnamed_0
    )
    {
        return a;
    }

    internal static unsafe boost.optional_ns.in_place_init_if_t* MakeInPlaceInitIf(
        boost.optional_ns.in_place_init_if_t* a,
        boost.optional_ns.in_place_init_if_t.init_tag _Unnamed_0
    )
    {
        return a;
    }

    internal static unsafe boost.signals2.mutex* InitMutex(
        boost.signals2.mutex* a
    )
    {
        // The mutex's storage is used directly as a Win32 CRITICAL_SECTION. Win32 requires it to
        // be initialized before use and deleted once with DeleteCriticalSection, which
        // DestroyMutex calls.
        InitializeCriticalSection((_RTL_CRITICAL_SECTION*)a);
        return a;
    }

    internal static unsafe void DestroyMutex(boost.signals2.mutex* a)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)a);
    }

    [SpecialName]
    internal static unsafe boost.parameter.aux.use_default_tag* AssignUseDefaultTag(
        boost.parameter.aux.use_default_tag* a,
        boost.parameter.aux.use_default_tag* _Unnamed_0
    )
    {
        return a;
    }

    internal static void InitBetVersion()
    {
        // Overwrites the static bet with the value derived from OfficeVer.OhnePrefix. bet keeps
        // that value until the next call.
        bet = VersionCodeToVersionDouble(OfficeVer.OhnePrefix);
    }

    internal static unsafe void ShutdownActivationHelper(FNEActivationHelperWin* a)
    {
        // A C# pointer cast does not shift the address, so the FNEActivationHelperBase part must
        // sit at the very start of FNEActivationHelperWin.
        ehu((FNEActivationHelperBase*)a);
    }

    internal static unsafe void* DeleteActivateCheck(
        ActivateCheck* a,
        uint _Flags
    )
    {
        // cpv always runs on a. Bit 0 of _Flags then decides whether the 188-byte block is also
        // freed: _Flags 1 frees it, and _Flags 0 or 2 only runs cpv.
        cpv(a);
        if ((_Flags & 1U) != 0U)
        {
            delete(a, 188U);
        }
        // a is returned even after delete, and in that case it points at freed memory and must not
        // be dereferenced.
        return a;
    }

    internal static unsafe void ResetProgInfo(ProgInfo* a)
    {
        // ProgInfo is viewed as a VectorBase, so the vector must sit at offset zero of ProgInfo.
        csa((std.VectorBase*)a);
    }

    internal static unsafe void ReleaseHoCount(std.ho* a)
    {
        // Decrements only when _Sharedcount is non-null. The field keeps its old value afterwards,
        // as in ReleaseBufferHeaderCount, ReleaseKm and ReleaseKb.
        if (a->_Sharedcount != null)
        {
            RefCountBaseDecref((uint)a->_Sharedcount);
        }
    }

    internal static unsafe void ReleaseBufferHeaderCount(std.BufferHeader* a)
    {
        if (a->_Sharedcount != null)
        {
            RefCountBaseDecref((uint)a->_Sharedcount);
        }
    }

    internal static unsafe std.BufferHeader* MoveBufferHeader(std.BufferHeader* a, std.BufferHeader* _Right)
    {
        // Whatever a held before is overwritten without a decrement, so a should be empty or
        // already released. Nulling _Right afterwards makes a later ReleaseBufferHeaderCount on it
        // do nothing.
        a->_Ptr = _Right->_Ptr;
        a->_Sharedcount = _Right->_Sharedcount;
        _Right->_Ptr = null;
        _Right->_Sharedcount = null;
        return a;
    }

    internal static unsafe boost.signals2.detail.connection_body_base* GetConnectionBody(boost.ConnectionBodyPtr* a)
    {
        return a->sp;
    }

    internal static unsafe boost.ConnectionHandle* InitConnectionHandle(boost.ConnectionHandle* a)
    {
        ((int*)a)[0] = 0;
        ((int*)a)[1] = 0;
        return a;
    }

    internal static unsafe boost.signals2.detail.foreign_weak_ptr_impl_base* GetForeignWeakPtrImpl(
        boost.ForeignWeakImplPtr* a
    )
    {
        return a->sp;
    }

    internal static unsafe boost.ForeignWeakImplPtr* SetForeignWeakPtrImpl(
        boost.ForeignWeakImplPtr* a,
        boost.signals2.detail.foreign_weak_ptr_impl_base* p
    )
    {
        // Only the pointer is stored. No count is taken or given up here.
        a->sp = p;
        return a;
    }

    internal static unsafe boost.exception_detail.error_info_container* GetErrorInfoContainer(
        boost.exception_detail.refcount_ptr* a
    )
    {
        return a->px_;
    }

    internal static unsafe boost.exception_detail.refcount_ptr* CopyErrorInfoContainer(
        boost.exception_detail.refcount_ptr* a,
        boost.exception_detail.refcount_ptr* x
    )
    {
        // Any counting for the shared container is left to AdoptErrorInfoContainer. This method
        // only hands it x's px_.
        AdoptErrorInfoContainer(a, x->px_);
        return a;
    }

    internal static unsafe boost.exception_detail.refcount_ptr* InitErrorInfoContainer(
        boost.exception_detail.refcount_ptr* a
    )
    {
        // A null px_ means no container, which is what GetErrorInfoContainer will return.
        a->px_ = null;
        return a;
    }

    internal static unsafe void ResetVectorBase(std.VectorBase* a)
    {
        csa(a);
    }

    internal static unsafe uint FindCharAt(
        std.StringBuffer* a,
        [MarshalAs(UnmanagedType.U2)] char _Ch,
        uint _Off
    )
    {
        // For 16-bit strings the threshold is 8. When _Myres is below 8, as with the value 7 set
        // by ResetStringEmpty, the characters sit inline at the start of the struct. When _Myres
        // is 8 or more, _Bx._Ptr holds them.
        char* ptr = (char*)a;
        if (8U <= a->_Myres)
        {
            ptr = a->_Bx._Ptr;
        }
        // The search uses _Mysize characters from the chosen buffer, starting at _Off. Its result,
        // including the not-found value, comes straight from FindWideChar.
        return FindWideChar(ptr, a->_Mysize, _Off, _Ch);
    }

    internal static unsafe std.StringBuffer* AssignString(std.StringBuffer* a, std.StringBuffer* _Right)
    {
        // Guards self-assignment. Otherwise DestroyWideString would reset the string before CopyWideString copies from that
        // same string.
        if (a != _Right)
        {
            DestroyWideString(a);
            CopyWideString(a, _Right);
        }
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsStringEmpty(std.BasicString* a)
    {
        // Only the size is checked. An empty string can still own a heap buffer.
        return a->_Mysize == 0U;
    }

    internal static unsafe uint GetStringLength(std.BasicString* a)
    {
        return a->_Mysize;
    }

    internal static unsafe sbyte* GetStringData(std.BasicString* a)
    {
        // For byte strings the threshold is 16. With _Myres 15, as after ResetBasicStringEmpty,
        // the text is inline at the struct's start, while with _Myres 31 it is read through
        // _Bx._Ptr.
        sbyte* ptr = (sbyte*)a;
        if (16U <= a->_Myres)
        {
            ptr = a->_Bx._Ptr;
        }
        return ptr;
    }

    internal static unsafe std.BasicString* AssignCString2(std.BasicString* a, sbyte* _Ptr)
    {
        // Scans to the terminating zero byte. For "abc" the length is 3, and for an empty string
        // the loop is skipped and the length is 0.
        sbyte* ptr = _Ptr;
        if (*_Ptr != 0)
        {
            do
            {
                ptr += 1;
            }
            while (*ptr != 0);
        }
        // The counted bytes go to AppendChars, not csq, unlike AssignCStringToBasicString. The
        // terminator is never part of the count.
        return AppendChars(a, _Ptr, (uint)(ptr - _Ptr));
    }

    internal static unsafe std.BasicString* AssignStringCopy(std.BasicString* a, std.BasicString* _Right)
    {
        if (a != _Right)
        {
            // The source data pointer is chosen with the same threshold of 16 as GetStringData,
            // and _Mysize bytes are handed to csq.
            sbyte* ptr = (sbyte*)_Right;
            if (16U <= _Right->_Myres)
            {
                ptr = _Right->_Bx._Ptr;
            }
            csq(a, ptr, _Right->_Mysize);
        }
        return a;
    }

    internal static unsafe std.BasicString* AssignStringFromString(std.BasicString* a, std.BasicString* _Right)
    {
        if (a != _Right)
        {
            // Guards self-assignment. Otherwise DestroyString would reset the string before CopyString reads from
            // it.
            DestroyString(a);
            CopyString(a, _Right);
        }
        return a;
    }

    internal static unsafe std.CharAllocator* GetAllocatorRef(std.CharAllocator* a)
    {
        return a;
    }

    internal static unsafe std.kb* InitKb(std.kb* a)
    {
        // Both fields null is the empty state that ReleaseKb tests for.
        a->_Ptr = null;
        a->_Sharedcount = null;
        return a;
    }

    internal static unsafe void ReleaseKc(boost.kc* a)
    {
        if (a->pn.pi_ != null)
        {
            SpCountedBaseRelease((uint)a->pn.pi_);
        }
    }

    internal static unsafe void DestroyMembersType(boost.signals2.detail.iu.members_type* a)
    {
    }

    internal static unsafe void DestroyKf(std.kf* a)
    {
    }

    internal static unsafe void DestroyKg(std.kg* a)
    {
    }

    internal static unsafe void DestroyWideStringVal(std.WideStringVal* a)
    {
    }

    internal static unsafe void DestroyStringVal(std.StringVal* a)
    {
    }

    internal static unsafe void ReleaseKm(std.km* a)
    {
        if (a->_Sharedcount != null)
        {
            RefCountBaseDecref((uint)a->_Sharedcount);
        }
    }

    internal static unsafe void ReleaseKb(std.kb* a)
    {
        if (a->_Sharedcount != null)
        {
            RefCountBaseDecref((uint)a->_Sharedcount);
        }
    }

    internal static unsafe void DestroyKp(boost.kp* a)
    {
    }

    internal static unsafe void DestroyVoidHandle(boost.VoidHandle* a)
    {
    }

    internal static unsafe std.Allocator* CastVectorBaseToAllocator(std.VectorBase* a)
    {
        return (std.Allocator*)a;
    }

    internal static unsafe std.WideCharAllocator* CastWideStringToAllocator(std.StringBuffer* a)
    {
        return (std.WideCharAllocator*)a;
    }

    internal static unsafe void ResetStringEmpty(std.StringBuffer* a)
    {
        a->_Mysize = 0U;
        a->_Myres = 7U;
        // 7 is the inline capacity in 16-bit units, excluding the terminator. Because it is below
        // the threshold of 8, later reads use the inline buffer. Any heap block _Bx._Ptr pointed
        // to is not freed here.
        a->_Bx._Buf[0] = '\0';
    }

    internal static unsafe std.WideCharAllocator* PassThroughWideCharAllocator(std.StringBuffer* a, std.WideCharAllocator* _Right)
    {
        // a is ignored, and the allocator passed in comes back.
        return _Right;
    }

    internal static unsafe void AssignStringWithAllocator(
        std.StringBuffer* a,
        std.StringBuffer* _Right,
        std._Equal_allocators _Unnamed_0
    )
    {
        // There is no a != _Right test here, unlike AssignString, so a and _Right must be
        // different strings.
        DestroyWideString(a);
        CopyWideString(a, _Right);
    }

    internal static unsafe void DestroyWideStringValBxty(std.WideStringVal._Bxty* a)
    {
    }

    internal static unsafe char* GetWideStringValData(std.WideStringVal* a)
    {
        // GetWideStringValData and GetWideStringValBuffer use the same rule: below 8 the data is
        // inline at the struct's start, and otherwise it is read through _Bx._Ptr.
        char* ptr = (char*)a;
        if (8U <= a->_Myres)
        {
            ptr = a->_Bx._Ptr;
        }
        return ptr;
    }

    internal static unsafe char* GetWideStringValBuffer(std.WideStringVal* a)
    {
        char* ptr = (char*)a;
        if (8U <= a->_Myres)
        {
            ptr = a->_Bx._Ptr;
        }
        return ptr;
    }

    internal static unsafe std.CharAllocator* CastBasicStringToCharAllocator(std.BasicString* a)
    {
        return (std.CharAllocator*)a;
    }

    internal static unsafe std.CharAllocator* CastBasicStringToAllocator(std.BasicString* a)
    {
        return (std.CharAllocator*)a;
    }

    internal static unsafe void ResetBasicStringEmpty(std.BasicString* a)
    {
        a->_Mysize = 0U;
        // 15 is the inline byte capacity excluding the terminator. It is one less than the
        // threshold of 16 that the data readers use, so the inline buffer is selected.
        a->_Myres = 15U;
        a->_Bx._Buf[0] = 0;
    }

    internal static unsafe std.CharAllocator* PassThroughCharAllocator(std.BasicString* a, std.CharAllocator* _Right)
    {
        return _Right;
    }

    internal static unsafe uint GetBasicStringLength(std.BasicString* a)
    {
        return a->_Mysize;
    }

    internal static unsafe std.BasicString* AssignCStringToBasicString(std.BasicString* a, sbyte* _Ptr)
    {
        // Counts bytes up to the zero terminator, then passes that count to csq together with the
        // start pointer.
        sbyte* ptr = _Ptr;
        if (*_Ptr != 0)
        {
            do
            {
                ptr += 1;
            }
            while (*ptr != 0);
        }
        return csq(a, _Ptr, (uint)(ptr - _Ptr));
    }

    internal static unsafe void AssignStringFromBasicString(
        std.BasicString* a,
        std.BasicString* _Right,
        std.er _Unnamed_0
    )
    {
        // The tag argument is ignored. The source data is chosen by the threshold of 16 and copied
        // with csq, without a self-assignment test.
        sbyte* ptr = (sbyte*)_Right;
        if (16U <= _Right->_Myres)
        {
            ptr = _Right->_Bx._Ptr;
        }
        csq(a, ptr, _Right->_Mysize);
    }

    internal static unsafe void AssignBasicStringWithAllocator(
        std.BasicString* a,
        std.BasicString* _Right,
        std._Equal_allocators _Unnamed_0
    )
    {
        // There is no a != _Right test here, unlike AssignStringFromString, so a and _Right must
        // be different strings.
        DestroyString(a);
        CopyString(a, _Right);
    }

    internal static unsafe void DestroyStringValBxty(std.StringVal._Bxty* a)
    {
    }

    internal static unsafe sbyte* GetStringValData(std.StringVal* a)
    {
        // GetStringValData and GetStringValBuffer match: _Myres below 16 means inline data at the
        // struct's start, and 16 or more means _Bx._Ptr.
        sbyte* ptr = (sbyte*)a;
        if (16U <= a->_Myres)
        {
            ptr = a->_Bx._Ptr;
        }
        return ptr;
    }

    internal static unsafe sbyte* GetStringValBuffer(std.StringVal* a)
    {
        sbyte* ptr = (sbyte*)a;
        if (16U <= a->_Myres)
        {
            ptr = a->_Bx._Ptr;
        }
        return ptr;
    }

    internal static unsafe std.CharAllocator* PassThroughAllocator(std.CharAllocator* a, std.CharAllocator* _Al)
    {
        return a;
    }

    internal static int GetNoPosition()
    {
        // -1 is returned as an int. Read as a uint it is 4294967295.
        return -1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreIntsEqual(int* _Left, int* _Right)
    {
        return *_Left == *_Right;
    }

    internal static unsafe uint GetCStringLength(sbyte* _First)
    {
        // _First must be non-null and zero-terminated. For "hi" the result is 2, and for an empty
        // string it is 0, since the first byte stops the loop.
        sbyte* ptr = _First;
        if (*_First != 0)
        {
            do
            {
                ptr += 1;
            }
            while (*ptr != 0);
        }
        return (uint)(ptr - _First);
    }

    internal static unsafe void* GetMembersTypePointer(boost.signals2.detail.iu.members_type* a)
    {
        return a;
    }

    internal static unsafe std.lf* ReturnLf(std.lf* a)
    {
        return a;
    }

    internal static unsafe uint* MaxUintPointer(uint* _Left, uint* _Right)
    {
        // Ties return _Left. For 5 and 5 the result is _Left, and for 3 and 7 it is _Right.
        return (*_Left >= *_Right) ? _Left : _Right;
    }

    internal static unsafe std.Allocator* CastZeroedContainerToAllocator(std.ZeroedContainer* a)
    {
        return (std.Allocator*)a;
    }

    internal static unsafe std.WideCharAllocator* CastKfToWideCharAllocator(std.kf* a)
    {
        return (std.WideCharAllocator*)a;
    }

    internal static unsafe std.WideCharAllocator* CastWideStringToAllocatorAlt(std.StringBuffer* a)
    {
        return (std.WideCharAllocator*)a;
    }

    internal static unsafe void NoOpStringAssign(std.StringBuffer* a, std.StringBuffer* _Right)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsWideStringValLarge(std.WideStringVal* a)
    {
        return 8U <= a->_Myres;
    }

    internal static unsafe std.WideCharAllocator* PassThroughWideAllocator(std.WideCharAllocator* a, std.WideCharAllocator* _Al)
    {
        return a;
    }

    internal static unsafe std.CharAllocator* CastKgToCharAllocator(std.kg* a)
    {
        return (std.CharAllocator*)a;
    }

    internal static unsafe std.CharAllocator* CastKgToCharAllocatorAlt(std.kg* a)
    {
        return (std.CharAllocator*)a;
    }

    internal static unsafe void NoOpBasicStringAssign(std.BasicString* a, std.BasicString* _Right)
    {
    }

    internal static unsafe uint GetBasicStringMaxSize(std.BasicString* a)
    {
        // The same limit is returned for every string, and a is not read. GetStringMaxSize returns
        // 2147483646 instead.
        return 2147483647U;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsStringValLarge(std.StringVal* a)
    {
        return 16U <= a->_Myres;
    }

    internal static unsafe sbyte* AllocateArray(std.CharAllocator* a, uint _Count)
    {
        void* result;

        // Byte counts of 4096 or more go to AllocateLargeBlock, and smaller non-zero counts go to
        // new. For example, 4096 uses AllocateLargeBlock, 4095 uses new, and 0 returns null
        // without allocating.
        if (_Count >= 4096U)
        {
            result = AllocateLargeBlock(_Count);
        }
        else if (_Count != 0U)
        {
            result = @new(_Count);
        }
        else
        {
            result = null;
        }
        return (sbyte*)result;
    }

    internal static unsafe void CopyByte(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    internal static unsafe sbyte* MoveBytes(
        sbyte* _First1,
        sbyte* _First2,
        uint _Count
    )
    {
        // memmove copies correctly even when the source and destination ranges overlap. _Count is
        // in bytes.
        memmove(_First1, _First2, _Count);
        return _First1;
    }

    internal static unsafe void CopyChar(char* _Left, char* _Right)
    {
        *((short*)_Left) = *((short*)_Right);
    }

    internal static unsafe uint GetWideStringLength(char* _First)
    {
        char* ptr = _First;
        // The count is in 16-bit units, not bytes. For "ab" in 16-bit characters the result is 2,
        // even though the text covers 4 bytes.
        if (*((short*)_First) != 0)
        {
            do
            {
                ptr += 1;
            }
            while (*((short*)ptr) != 0);
        }
        return (uint)(ptr - _First);
    }

    internal static unsafe char* MoveWideChars(
        char* _First1,
        char* _First2,
        uint _Count
    )
    {
        // The shift converts characters to bytes, so 5 characters move 10 bytes.
        memmove(_First1, _First2, _Count << 1);
        return _First1;
    }

    internal static unsafe void* GetKpPointer(boost.kp* a)
    {
        return a;
    }

    internal static unsafe boost.kp* ReturnKp(boost.kp* a)
    {
        return a;
    }

    internal static unsafe void ReleaseSlotRange(
        boost.signals2.detail.iu* a,
        uint n,
        boost.le* _Unnamed_0
    )
    {
        // Reads a 32-bit array base pointer at byte offset 84 of a and an int element count at
        // offset 88, then points at the last element. For example, with a count of 5, ptr is base
        // + 4.
        boost.CountedHandle* ptr = (boost.CountedHandle*)*(uint*)((byte*)a + 84) + *(int*)((byte*)a + 88) - 1;
        // The walk runs backward over n elements, from the last one down to but not including
        // ptr_4. With a count of 5 and n = 2, elements 4 and 3 are released, and n = 0 releases
        // nothing.
        boost.CountedHandle* ptr_4 = ptr - n;
        if (ptr > ptr_4)
        {
            uint num;
            do
            {
                // Each non-null pi_ is released. Neither the pi_ fields nor the count at offset 88
                // are changed here.
                num = (uint)ptr->pn.pi_;
                if (num != 0)
                {
                    SpCountedBaseRelease(num);
                }
                ptr -= 1;
            }
            while (ptr > ptr_4);
        }
    }

    internal static unsafe std.WideCharAllocator* CastKfToWideCharAllocatorAlt(std.kf* a)
    {
        return (std.WideCharAllocator*)a;
    }

    internal static unsafe uint GetStringMaxSize(std.StringBuffer* a)
    {
        // A fixed limit that is returned without reading a.
        return 2147483646U;
    }

    internal static unsafe void CheckWideStringValOffset(std.WideStringVal* a, uint _Off)
    {
        // An offset equal to the size is accepted as the end position. Only a larger offset calls
        // ThrowInvalidStringPosition.
        if (a->_Mysize < _Off)
        {
            ThrowInvalidStringPosition();
        }
    }

    internal static unsafe char* AllocateWideChars(std.WideCharAllocator* a, uint _Count)
    {
        if (_Count > 2147483647U)
        {
            ThrowBadArrayNewLength();
        }
        // The check above caps _Count at 2147483647, so the doubled value fits in a uint: at most
        // 4294967294. For example, 2048 characters become 4096 bytes and use AllocateLargeBlock,
        // while 2047 become 4094 bytes and use new.
        uint num = _Count * 2U;
        void* result;
        // Blocks of 4096 bytes or more go through AllocateLargeBlock and smaller ones through new. A count of
        // zero allocates nothing and yields null.
        if (num >= 4096U)
        {
            result = AllocateLargeBlock(num);
        }
        else if (num != 0U)
        {
            result = @new(num);
        }
        else
        {
            result = null;
        }
        return (char*)result;
    }

    internal static unsafe void CheckStringValOffset(std.StringVal* a, uint _Off)
    {
        // An offset equal to the size is allowed. Only a larger offset calls ThrowInvalidNarrowStringPosition.
        if (a->_Mysize < _Off)
        {
            ThrowInvalidNarrowStringPosition();
        }
    }

    internal static unsafe uint GetAllocatorMaxSize(std.CharAllocator* _Unnamed_0)
    {
        // Returns 4294967295 whatever allocator is passed.
        return uint.MaxValue;
    }

    internal static unsafe void* GetAlignedStoragePointer(boost.detail.aligned_storage.lo* a)
    {
        return a;
    }

    internal static unsafe std.lf* CastIuToLf(boost.signals2.detail.iu* a)
    {
        return (std.lf*)a;
    }

    internal static unsafe void ReleaseSlot(
        boost.signals2.detail.iu* _Unnamed_0,
        boost.CountedHandle* where
    )
    {
        // The first argument is ignored. Only the pointed-to handle's count is released, and its
        // pi_ is not cleared.
        if (where->pn.pi_ != null)
        {
            SpCountedBaseRelease((uint)where->pn.pi_);
        }
    }

    internal static unsafe uint GetWideCharAllocatorMaxSize(std.WideCharAllocator* _Unnamed_0)
    {
        return 2147483647U;
    }

    internal static unsafe void ReleaseSlotWithTag(
        boost.signals2.detail.iu* a,
        boost.CountedHandle* where,
        boost.le* _Unnamed_0
    )
    {
        if (where->pn.pi_ != null)
        {
            SpCountedBaseRelease((uint)where->pn.pi_);
        }
    }

    internal static unsafe void* DeleteSlot(boost.CountedHandle* a, uint _Flags)
    {
        // The count is released first. Then bit 0 of _Flags decides whether the 8-byte handle
        // block is also freed, so _Flags 0 only releases the count.
        if (a->pn.pi_ != null)
        {
            SpCountedBaseRelease((uint)a->pn.pi_);
        }
        if ((_Flags & 1U) != 0U)
        {
            delete(a, 8U);
        }
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CompareStrings(std.BasicString* _Left, std.BasicString* _Right)
    {
        return EqualsString(_Left, _Right);
    }

    internal static unsafe void DisconnectBody(
        boost.signals2.detail.connection_body_base* a,
        boost.signals2.detail.hk* _Lock_arg
    )
    {
        if (a->connected != false)
        {
            // The flag is cleared before DecrementSlotRefcount is called, so a repeated disconnect sees false and
            // DecrementSlotRefcount runs at most once per body.
            a->connected = false;
            DecrementSlotRefcount(a, _Lock_arg);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsConnectionBodyPtrEmpty(boost.ConnectionBodyPtr* p, void* _Unnamed_0)
    {
        // The second argument is ignored. Only a null sp counts as empty.
        return p->sp == null;
    }

    internal static unsafe std.chrono.Ticks* SetChronoValue(
        std.chrono.Ticks* a,
        long* _Val
    )
    {
        // Copies the 64-bit tick value that _Val points to. _Val must be non-null.
        a->__rep = *_Val;
        return a;
    }

    internal static unsafe std.ostream* WriteStringToStream(std.ostream* _Ostr, std.BasicString* _Str)
    {
        // The data pointer is chosen by the threshold of 16. _Mysize is passed as the length, so
        // the count comes from the size field and not from a terminator scan.
        sbyte* ptr = (sbyte*)_Str;
        if (16U <= _Str->_Myres)
        {
            ptr = _Str->_Bx._Ptr;
        }
        return OstreamInsertString(_Ostr, ptr, _Str->_Mysize);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CompareStringToCString(std.BasicString* _Left, sbyte* _Right)
    {
        return EqualsCString(_Left, _Right);
    }

    internal static unsafe SignalsServiceLegacy* CreateSignalsService(q.__l2.SignalsHandle* _Unnamed_0)
    {
        SignalsServiceLegacy* result;
        // The parameter is never read. new asks for 100 bytes, and the same size is given back to
        // delete on failure.
        SignalsServiceLegacy* ptr = (SignalsServiceLegacy*)@new(100U);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                result = ConstructSignalsService(ptr);
                // flag is set only after ConstructSignalsService returns. If construction throws,
                // flag stays false and the finally block frees the block before the exception
                // leaves this method.
                flag = true;
            }
            else
            {
                // If new returned null, the constructor is skipped, flag is still set so nothing
                // is freed, and null is returned.
                result = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, 100U);
            }
        }
        return result;
    }

    internal static unsafe std.BufferHeader* InitBufferHeader(std.BufferHeader* a)
    {
        // Both fields null is the empty state that ReleaseBufferHeaderCount skips.
        a->_Ptr = null;
        a->_Sharedcount = null;
        return a;
    }

    internal static unsafe std.BufferHeader* MoveHoToBufferHeader(std.BufferHeader* a, std.ho* _Right)
    {
        // Moves between two holder types that use the same field names. a's old values are
        // overwritten without a decrement, and _Right is left empty.
        a->_Ptr = _Right->_Ptr;
        a->_Sharedcount = _Right->_Sharedcount;
        _Right->_Ptr = null;
        _Right->_Sharedcount = null;
        return a;
    }

    internal static unsafe std.BufferHeader* ReturnBufferHeader(std.BufferHeader* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void MoveKb(std.kb* a, std.kb* _Right)
    {
        // The same transfer as MoveBufferHeader, but nothing is returned.
        a->_Ptr = _Right->_Ptr;
        a->_Sharedcount = _Right->_Sharedcount;
        _Right->_Ptr = null;
        _Right->_Sharedcount = null;
    }

    internal static unsafe std.BasicString* ReturnBasicString(std.BasicString* _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint* MinUintPointer(uint* _Left, uint* _Right)
    {
        // Ties return _Left, as in MaxUintPointer. For 3 and 3 the result is _Left, and for 4 and
        // 2 it is _Right.
        return (*_Right >= *_Left) ? _Left : _Right;
    }

    internal static unsafe std.StringBuffer* ReturnWideString(std.StringBuffer* _Val)
    {
        return _Val;
    }

    internal static unsafe std.WideCharAllocator* ReturnWideCharAllocator(std.WideCharAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.BasicString* ReturnBasicStringValue(std.BasicString* _Val)
    {
        return _Val;
    }

    internal static unsafe std.BasicString* ReturnBasicStringRef(std.BasicString* _Val)
    {
        return _Val;
    }

    internal static unsafe std.CharAllocator* ReturnCharAllocator(std.CharAllocator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The body is empty. No element in the range from _First to _Last is touched, and _Al is
    /// ignored.
    /// </summary>
    internal static unsafe void DestroyValidProductRange(
        ProgInfo.ValidProductAndLevel* _First,
        ProgInfo.ValidProductAndLevel* _Last,
        std.Allocator* _Al
    )
    {
    }

    internal static unsafe void DestroyCharPtr(char** _Obj)
    {
    }

    internal static unsafe void AssignCharPtr(char** _Obj, char** _Unnamed_0)
    {
        *_Obj = *_Unnamed_0;
    }

    internal static unsafe void NoOpWideCharAllocatorSwap(
        std.WideCharAllocator* _Left,
        std.WideCharAllocator* _Unnamed_0
    )
    {
    }

    internal static unsafe char* ReturnCharPtr(char* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void DestroySBytePtr(sbyte** _Obj)
    {
    }

    internal static unsafe void NoOpCharAllocatorAssign(
        std.CharAllocator* _Left,
        std.CharAllocator* _Unnamed_0
    )
    {
    }

    internal static unsafe void AssignSBytePtr(sbyte** _Obj, sbyte** _Unnamed_0)
    {
        *_Obj = *_Unnamed_0;
    }

    internal static unsafe sbyte* ReturnSBytePtr(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void AssignSBytePtrAlt(sbyte** _Obj, sbyte** _Unnamed_0)
    {
        *_Obj = *_Unnamed_0;
    }

    internal static unsafe void NoOpCharAllocatorAssignAlt(std.CharAllocator* _Left, std.CharAllocator* _Unnamed_0)
    {
    }

    internal static unsafe std.WideStringVal* ReturnWideStringVal(std.WideStringVal* _Val)
    {
        return _Val;
    }

    internal static unsafe void AssignCharPtrAlt(char** _Obj, char** _Unnamed_0)
    {
        *_Obj = *_Unnamed_0;
    }

    internal static unsafe std.WideStringVal* ReturnWideStringValAlt(std.WideStringVal* _Val)
    {
        return _Val;
    }

    internal static unsafe std.StringVal* ReturnStringVal(std.StringVal* _Val)
    {
        return _Val;
    }

    internal static unsafe std.StringVal* ReturnStringValAlt(std.StringVal* _Val)
    {
        return _Val;
    }

    internal static uint GetCount(uint _Count)
    {
        return _Count;
    }

    internal static unsafe void* AllocateRaw(uint _Bytes)
    {
        // The same size routing as AllocateArray: 4096 or more goes to AllocateLargeBlock, 1 to
        // 4095 goes to new, and 0 returns null.
        if (_Bytes >= 4096U)
        {
            return AllocateLargeBlock(_Bytes);
        }
        if (_Bytes != 0U)
        {
            return @new(_Bytes);
        }
        return null;
    }

    internal static uint ScaleCountToBytes(uint _Count)
    {
        // Counts above 2147483647 go to ThrowBadArrayNewLength. The largest accepted count,
        // 2147483647, becomes 4294967294 bytes.
        if (_Count > 2147483647U)
        {
            ThrowBadArrayNewLength();
        }
        return _Count << 1;
    }

    internal static unsafe void ImbueLocale(boost.algorithm.is_iless* a)
    {
        // The comparer is viewed as a locale at offset zero and destroyed. No locale is set on it.
        DestroyLocale((std.locale*)a);
    }

    internal static unsafe void DestroyMultiSetBase(std.MultiSetBase* a)
    {
        // These Destroy helpers reinterpret the base struct as its implementation struct and
        // forward to the matching routine, so each base type must share its starting layout with
        // that implementation.
        dau((std.MultiSetImpl*)a);
    }

    internal static unsafe void DestroyNfFacet(std.mr* a)
    {
        dbh((std.nf*)a);
    }

    internal static unsafe void DestroyMultiMapBase(std.MultiMapBase* a)
    {
        daq((std.MultiMapImpl*)a);
    }

    internal static unsafe void DestroyLicensingService(LicensingServiceWin* a)
    {
        cyh((LicensingService*)a);
    }

    internal static unsafe void DestroyMapBase(std.MapBase* a)
    {
        dam((std.MapImpl*)a);
    }

    internal static unsafe std.ho* InitHo(std.ho* a)
    {
        a->_Ptr = null;
        a->_Sharedcount = null;
        return a;
    }

    internal static unsafe std.km* InitKm(std.km* a)
    {
        a->_Ptr = null;
        a->_Sharedcount = null;
        return a;
    }

    internal static unsafe void DestroyMapImpl(std.MapImpl* a)
    {
        dam(a);
    }

    internal static unsafe void DestroyMultiMapImpl(std.MultiMapImpl* a)
    {
        daq(a);
    }

    internal static unsafe void DestroyMultiSetImpl(std.MultiSetImpl* a)
    {
        dau(a);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSentryOk(std.ostream.sentry* a)
    {
        return a->_Ok;
    }

    internal static unsafe std.ho* MoveHo(std.ho* a, std.ho* _Right)
    {
        a->_Ptr = _Right->_Ptr;
        a->_Sharedcount = _Right->_Sharedcount;
        _Right->_Ptr = null;
        _Right->_Sharedcount = null;
        return a;
    }

    internal static unsafe void DestroyVectorVal(std.VectorVal* a)
    {
        dba(a);
    }

    internal static unsafe std.VectorVal* InitVectorVal(std.VectorVal* a)
    {
        // All three pointers null means a vector with no storage.
        a->_Myfirst = null;
        a->_Mylast = null;
        a->_Myend = null;
        return a;
    }

    internal static unsafe boost.signals2.detail.connection_body_base* GetConnectionBodyAlt(
        boost.ConnectionBodyPtr* a
    )
    {
        return a->sp;
    }

    internal static unsafe int GetFtValue(boost.FallbackTypeHolder* a)
    {
        // A negative _Rep is mapped with -1 - num, so -1 becomes 0 and -5 becomes 4, while 3 stays
        // 3. Both 3 and -4 therefore give 3. int.MinValue maps to int.MaxValue without overflow.
        int num = a->_Rep;
        if (num < 0)
        {
            return -1 - num;
        }
        return num;
    }

    internal static unsafe int GetFuValue(boost.fu* a)
    {
        // The same mapping as GetFtValue: a negative _Rep n yields -1 - n, and a non-negative
        // value is returned unchanged.
        int num = a->_Rep;
        if (num < 0)
        {
            return -1 - num;
        }
        return num;
    }

    internal static unsafe void* GetVoidHandlePointer(boost.VoidHandle* a)
    {
        return a;
    }

    internal static unsafe boost.VoidHandle* ReturnVoidHandle(boost.VoidHandle* a)
    {
        return a;
    }

    internal static unsafe void DestroyNf(std.nf* a)
    {
        dbh(a);
    }

    internal static unsafe std.WideCharAllocator* ReturnWideCharAllocatorAlt(std.WideCharAllocator* a)
    {
        return a;
    }
}
