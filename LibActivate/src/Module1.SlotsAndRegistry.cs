/*
 * Low-level helpers for signal connections, slots and raw buffers, plus a few managed utilities.
 * The connection helpers move connection handles and read, swap or clear the pointers stored at
 * the start of their holders. The variant destroyers send each stored alternative to
 * DestroyWeakPtrFirst64, DestroyWeakPtrSecond64 or DestroyForeignVoidWeakPtr64. AllocateBuffer,
 * AllocateProxy, AllocatePointerArray and AllocateBytes share one size policy: 4096 bytes or more
 * go to AllocateLargeBlock64, smaller non-zero sizes go to new, and zero gives null. The managed
 * helpers split names, pull tagged values out of text and open registry keys with a fallback hive.
 * GetWriteableRegistryBranch caches the writable hive in CS_only_which_registry, so later calls
 * skip probing.
 */
using System;
using System.Collections.Generic;

internal partial class Module1
{
    /// <summary>
    /// Moves the handle held by other into target in three steps: target's current connection is
    /// disconnected, the two handles are swapped, and other is reset so only target refers to the
    /// moved connection. A move onto itself is skipped, because disconnecting first would cut the
    /// very connection being moved.
    /// </summary>
    internal static unsafe boost.signals2.scoped_connection* MoveConnection(boost.signals2.scoped_connection* target, boost.signals2.connection* other)
    {
        if (other != target)
        {
            DisconnectConnection64((boost.signals2.connection*)target);
            SwapConnectionHandles64((boost.hg*)target, (boost.hg*)other);
            ResetConnectionHandle64((boost.hg*)other);
        }
        return target;
    }

    /// <summary>
    /// DisposeSlot and DestroySlot both end in DestroySlotBase64; they differ only in the pointer
    /// type they accept.
    /// </summary>
    internal static unsafe void DisposeSlot(boost.signals2.slot_base* slot)
    {
        DestroySlotBase64((std.hc*)slot);
    }

    /// <summary>
    /// ReleaseTrackerBase and ReleaseFunctionBody both forward to ClearFunction64; the first
    /// reinterprets the tracker pointer before the call.
    /// </summary>
    internal static unsafe void ReleaseTrackerBase(boost.yf* tracker)
    {
        ClearFunction64((boost.yk*)tracker);
    }

    /// <summary>
    /// Hands ownership of the buffer to the caller. The holder is nulled after the read, so a later
    /// PeekPointer or FreePointer on the same holder sees null instead of the taken buffer.
    /// </summary>
    internal static unsafe sbyte* TakePointer(msclr.interop.details.yi* holder)
    {
        sbyte* pointer = *(sbyte**)holder;
        *(sbyte**)holder = null;
        return pointer;
    }

    /// <summary>
    /// Unlike TakePointer, this leaves the holder unchanged, so the holder still owns the buffer.
    /// </summary>
    internal static unsafe sbyte* PeekPointer(msclr.interop.details.yi* holder)
    {
        return *(sbyte**)holder;
    }

    /// <summary>
    /// Releases the buffer through DeleteMarshalBuffer64 but leaves its address in the holder, so
    /// the holder must not be read or freed again afterward.
    /// </summary>
    internal static unsafe void FreePointer(msclr.interop.details.yi* holder)
    {
        DeleteMarshalBuffer64(*(void**)holder);
    }

    /// <summary>
    /// Overwrites the holder's pointer with a new _size-byte block from NewMarshalBuffer64 without
    /// releasing anything it held before. An occupied holder therefore needs TakePointer or
    /// FreePointer first. The holder is returned for chaining.
    /// </summary>
    internal static unsafe msclr.interop.details.yi* AllocatePointer(msclr.interop.details.yi* holder, ulong _size)
    {
        *(sbyte**)holder = (sbyte*)NewMarshalBuffer64(_size);
        return holder;
    }

    internal static unsafe void ReleaseFunctionBody(boost.yk* function)
    {
        ClearFunction64(function);
    }

    /// <summary>
    /// Reads the first pointer-sized field of the holder as the body pointer; GetBodyPointer
    /// performs the same read.
    /// </summary>
    internal static unsafe boost.signals2.detail.connection_body_base* GetConnectionBody(boost.hh* holder)
    {
        return *(boost.signals2.detail.connection_body_base**)holder;
    }

    internal static unsafe void DestroySlot(std.hc* slot)
    {
        DestroySlotBase64(slot);
    }

    /// <summary>
    /// Has an empty body, so calling it leaves members unchanged.
    /// </summary>
    internal static unsafe void ResetMembers(boost.signals2.detail.jz.members_type* members)
    {
    }

    internal static unsafe void NoOpRelease(boost.lk* value)
    {
    }

    /// <summary>
    /// Reinterprets the pointer without changing the address, as do the other As, Cast and
    /// PassThrough helpers here.
    /// </summary>
    internal static unsafe std.lm* AsSlotBase(std.hc* slot)
    {
        return (std.lm*)slot;
    }

    /// <summary>
    /// Clears bit 0 of the stored word before treating it as a pointer, since &amp; -2 keeps every
    /// other bit. For example, a stored 0x2001 yields 0x2000, and 0x2000 stays unchanged.
    /// </summary>
    internal static unsafe boost.detail.function.yo* GetUntaggedPointer(boost.yk* function)
    {
        return (boost.detail.function.yo*)(*(long*)function & -2L);
    }

    internal static unsafe void* MembersAsVoid(boost.signals2.detail.jz.members_type* members)
    {
        return members;
    }

    internal static unsafe std.lz* PassThroughLz(std.lz* value)
    {
        return value;
    }

    internal static unsafe std.lm* CastToLm(std.mb* value)
    {
        return (std.lm*)value;
    }

    /// <summary>
    /// Parameters arrive as count then character but are passed to memset in its destination,
    /// value, count order. memset's result, which is _First, is returned.
    /// </summary>
    internal static unsafe sbyte* FillBytes(sbyte* _First, ulong _Count, sbyte _Ch)
    {
        return (sbyte*)memset(_First, _Ch, _Count);
    }

    /// <summary>
    /// _Count counts 2-byte chars, so the byte length is _Count * 2 (5 chars gives 10 bytes).
    /// memmove copies correctly even when the two ranges overlap.
    /// </summary>
    internal static unsafe char* CopyChars(char* _First1, char* _First2, ulong _Count)
    {
        memmove(_First1, _First2, _Count * 2ul);
        return _First1;
    }

    internal static unsafe void* AsVoidPointer(boost.lk* value)
    {
        return value;
    }

    internal static unsafe boost.lk* PassThroughLk(boost.lk* value)
    {
        return value;
    }

    internal static unsafe void* StorageAsVoid(boost.detail.aligned_storage.mf* storage)
    {
        return storage;
    }

    internal static unsafe std.lz* CastToLzStorage(boost.signals2.detail.jz* buffer)
    {
        return (std.lz*)buffer;
    }

    internal static unsafe boost.hg* PassThroughHg(boost.hg* _Arg)
    {
        return _Arg;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNullBody(boost.hh* p, void* unused)
    {
        return *(long*)p == 0L;
    }

    internal static unsafe boost.signals2.connection* PassThroughConnection(boost.signals2.connection* _Arg)
    {
        return _Arg;
    }

    internal static unsafe boost.ew* PassThroughEw(boost.ew* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Exchanges the two body pointers through a temporary; only the pointer values move and no
    /// reference counts are touched.
    /// </summary>
    internal static unsafe void SwapBodies(boost.signals2.detail.connection_body_base** _Left, boost.signals2.detail.connection_body_base** _Right)
    {
        boost.signals2.detail.connection_body_base* left = *_Left;
        *_Left = *_Right;
        *_Right = left;
    }

    /// <summary>
    /// Zeroes only the first 8 bytes and returns the same pointer. It does not call
    /// ReleaseTrackerBase or otherwise release what was stored there.
    /// </summary>
    internal static unsafe boost.yf* ClearTracker(boost.yf* tracker)
    {
        *(long*)tracker = 0L;
        return tracker;
    }

    /// <summary>
    /// Unlike ReleaseFunctionBody, which calls ClearFunction64, this just zeroes the first 8 bytes
    /// without releasing anything.
    /// </summary>
    internal static unsafe boost.yk* ClearFunctionBody(boost.yk* function)
    {
        *(long*)function = 0L;
        return function;
    }

    internal static unsafe boost.signals2.detail.connection_body_base* GetBodyPointer(boost.hh* holder)
    {
        return *(boost.signals2.detail.connection_body_base**)holder;
    }

    internal static unsafe std.lp* PassThroughLp(std.lp* value)
    {
        return value;
    }

    internal static unsafe boost.signals2.detail.connection_body_base** PassThroughBodyPointer(boost.signals2.detail.connection_body_base** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reinterprets holder as the buffer type and lets FreeAutoBuffer release buffer.
    /// </summary>
    internal static unsafe void ReleaseHolderBuffer(boost.signals2.detail.hf* holder, boost.hb* buffer)
    {
        FreeAutoBuffer((boost.signals2.detail.jz*)holder, buffer);
    }

    internal static unsafe std.lm* PassThroughLm(std.lm* value)
    {
        return value;
    }

    /// <summary>
    /// Capacities up to 10 use the buffer object's own memory, so the buffer itself is returned.
    /// Larger capacities get a heap block: capacity 11 calls AllocateBuffer(11), which is 176 bytes
    /// through new.
    /// </summary>
    internal static unsafe boost.hb* ReserveIfLarge(boost.signals2.detail.jz* buffer, ulong capacity_arg)
    {
        if (capacity_arg > 10ul)
            return AllocateBuffer((std.lz*)buffer, capacity_arg);
        return (boost.hb*)buffer;
    }

    /// <summary>
    /// 1152921504606846975 is ulong.MaxValue / 16 rounded down, so every accepted count multiplies
    /// by 16 without wrapping. For example, 255 elements make 4080 bytes via new, while 256
    /// elements make 4096 bytes via AllocateLargeBlock64.
    /// </summary>
    internal static unsafe boost.hb* AllocateBuffer(std.lz* allocator, ulong _Count)
    {
        // Counts above this limit would overflow when multiplied by the 16-byte element size, so
        // ThrowLengthError64 is called before the multiply.
        if (_Count > 1152921504606846975ul)
            ThrowLengthError64();
        ulong size = _Count * 16ul;
        void* memory;
        // Requests of 4096 bytes or more go through AllocateLargeBlock64 and smaller non-zero ones through new; a
        // zero count returns null without allocating.
        if (size >= 4096ul)
            memory = AllocateLargeBlock64(size);
        else if (size != 0ul)
            memory = @new(size);
        else
            memory = null;
        return (boost.hb*)memory;
    }

    /// <summary>
    /// Returns a default-initialized tag; value is never read.
    /// </summary>
    internal static unsafe boost.signals2.detail.value_tag DefaultValueTag(std.ys* value)
    {
        return default(boost.signals2.detail.value_tag);
    }

    internal static unsafe std.ys* PassThroughYs(std.ys* f, boost.signals2.detail.value_tag tag)
    {
        return f;
    }

    /// <summary>
    /// Has an empty body, so nothing is recorded for t; the other VisitTrackedObject and NoOpVisit
    /// overloads here are empty too.
    /// </summary>
    internal static unsafe void VisitTrackedObject(boost.signals2.detail.tracked_objects_visitor* visitor, std.ys* t)
    {
    }

    /// <summary>
    /// Picks the destructor by logical_which alone: 0 calls DestroyWeakPtrFirst64, 1 calls
    /// DestroyWeakPtrSecond64, and 2 calls DestroyForeignVoidWeakPtr64 with flag 0. internal_which,
    /// the visitor and the type-list parameters are not read.
    /// </summary>
    internal static unsafe void DestroyVariantValue(int internal_which, int logical_which, boost.detail.variant.destroyer* visitor, void* storage, boost.mpl.el tag, boost.ew.has_fallback_type_ no_backup_flag, boost.mpl.qu* first, boost.detail.variant.qv* last)
    {
        switch (logical_which)
        {
            case 0:
                DestroyWeakPtrFirst64((boost.ha*)storage);
                break;
            case 1:
                DestroyWeakPtrSecond64((boost.he*)storage);
                break;
            case 2:
                DestroyForeignVoidWeakPtr64((boost.signals2.detail.foreign_void_weak_ptr*)storage, 0u);
                break;
            // Any other index reaches VariantForcedReturn64, the same call that both
            // InvokeDefaultVisitor helpers make.
            default:
                VariantForcedReturn64();
                break;
        }
    }

    /// <summary>
    /// Returns four times capacity, so 10 becomes 40; unlike ComputeByteSize, it makes no length
    /// check.
    /// </summary>
    internal static ulong ScaleByFour(ulong capacity)
    {
        return capacity * 4ul;
    }

    internal static unsafe void MoveRange(boost.hb* begin, boost.hb* end, boost.hb* @where)
    {
        CopySharedPtrRange(begin, end, @where);
    }

    internal static unsafe void VisitTrackedObjectIndexed(boost.signals2.detail.tracked_objects_visitor* visitor, std.ys* t, int index)
    {
    }

    /// <summary>
    /// DestroyHaVariant, DestroyHeVariant and DestroyWeakVariant each handle one fixed alternative,
    /// so unlike DestroyVariantValue they destroy storage without checking any index.
    /// </summary>
    internal static unsafe void DestroyHaVariant(int internal_which, boost.detail.variant.destroyer* visitor, void* storage, boost.ha* t, boost.ew.has_fallback_type_ no_backup_flag, int unused)
    {
        DestroyWeakPtrFirst64((boost.ha*)storage);
    }

    internal static unsafe void DestroyHeVariant(int internal_which, boost.detail.variant.destroyer* visitor, void* storage, boost.he* t, boost.ew.has_fallback_type_ no_backup_flag, int unused)
    {
        DestroyWeakPtrSecond64((boost.he*)storage);
    }

    internal static unsafe void DestroyWeakVariant(int internal_which, boost.detail.variant.destroyer* visitor, void* storage, boost.signals2.detail.foreign_void_weak_ptr* t, boost.ew.has_fallback_type_ no_backup_flag, int unused)
    {
        DestroyForeignVoidWeakPtr64((boost.signals2.detail.foreign_void_weak_ptr*)storage, 0u);
    }

    /// <summary>
    /// Ignores every argument and calls VariantForcedReturn64, matching the default branch of
    /// DestroyVariantValue.
    /// </summary>
    internal static unsafe void InvokeDefaultVisitor(int internal_which, boost.detail.variant.destroyer* visitor, void* storage, boost.detail.variant.apply_visitor_unrolled* t, boost.ew.has_fallback_type_ no_backup_flag, int unused)
    {
        VariantForcedReturn64();
    }

    internal static unsafe void InvokeDefaultVisitorTyped(int internal_which, int logical_which, boost.detail.variant.destroyer* visitor, void* storage, boost.mpl.eq tag, boost.ew.has_fallback_type_ no_backup_flag, boost.mpl.xv* first, boost.detail.variant.ri* last)
    {
        VariantForcedReturn64();
    }

    internal static unsafe void MoveRangeTagged(boost.hb* begin, boost.hb* end, boost.hb* @where, std.random_access_iterator_tag tag)
    {
        CopySharedPtrRange(begin, end, @where);
    }

    internal static unsafe void VisitTrackedObjectCopy(boost.signals2.detail.tracked_objects_visitor* visitor, std.ys* t)
    {
    }

    /// <summary>
    /// Destroys storage, not the operand pointer it is also given; the OperandDirect helpers below
    /// destroy their operand argument instead.
    /// </summary>
    internal static unsafe void DestroyHaOperand(int internal_which, boost.detail.variant.destroyer* visitor, void* storage, boost.ha* operand, boost.mpl.eq tag)
    {
        DestroyWeakPtrFirst64((boost.ha*)storage);
    }

    internal static unsafe void DestroyHeOperand(int internal_which, boost.detail.variant.destroyer* visitor, void* storage, boost.he* operand, boost.mpl.eq tag)
    {
        DestroyWeakPtrSecond64((boost.he*)storage);
    }

    internal static unsafe void DestroyWeakOperand(int internal_which, boost.detail.variant.destroyer* visitor, void* storage, boost.signals2.detail.foreign_void_weak_ptr* operand, boost.mpl.eq tag)
    {
        DestroyForeignVoidWeakPtr64((boost.signals2.detail.foreign_void_weak_ptr*)storage, 0u);
    }

    internal static unsafe void MoveRangeWithTag(boost.hb* begin, boost.hb* end, boost.hb* @where, boost.ly* tag)
    {
        CopySharedPtrRange(begin, end, @where);
    }

    internal static unsafe void VisitTrackedObjectWithTag(boost.signals2.detail.tracked_objects_visitor* visitor, std.ys* t, boost.mpl.el* tag)
    {
    }

    internal static unsafe boost.ha* AsHaStorage(void* storage)
    {
        return (boost.ha*)storage;
    }

    /// <summary>
    /// Destroys the operand pointer itself; AsHaStorage turns untyped storage into this pointer
    /// type with the same address.
    /// </summary>
    internal static unsafe void DestroyHaOperandDirect(boost.detail.variant.destroyer* visitor, boost.ha* operand, int unused)
    {
        DestroyWeakPtrFirst64(operand);
    }

    internal static unsafe boost.he* AsHeStorage(void* storage)
    {
        return (boost.he*)storage;
    }

    internal static unsafe void DestroyHeOperandDirect(boost.detail.variant.destroyer* visitor, boost.he* operand, int unused)
    {
        DestroyWeakPtrSecond64(operand);
    }

    internal static unsafe boost.signals2.detail.foreign_void_weak_ptr* AsWeakPtrStorage(void* storage)
    {
        return (boost.signals2.detail.foreign_void_weak_ptr*)storage;
    }

    internal static unsafe void DestroyWeakOperandDirect(boost.detail.variant.destroyer* visitor, boost.signals2.detail.foreign_void_weak_ptr* operand, int unused)
    {
        DestroyForeignVoidWeakPtr64(operand, 0u);
    }

    internal static unsafe boost.hb* DereferenceIterator(boost.hb** _It)
    {
        return *_It;
    }

    /// <summary>
    /// The byte difference shifted right by 4 divides by the 16-byte element size, so iterators 48
    /// bytes apart give 3. The arithmetic shift keeps the sign when _Last precedes _First, so -32
    /// gives -2.
    /// </summary>
    internal static unsafe long IteratorDistance(boost.hb** _First, boost.hb** _Last)
    {
        return ((long)*_Last - (long)*_First) >> 4;
    }

    internal static unsafe boost.hb* OffsetIterator(boost.hb** _It, long _Off)
    {
        return *_It;
    }

    /// <summary>
    /// Always destroys the contents; bit 0 of flags also frees the 16-byte block, so flags 1 or 3
    /// free it while 0 or 2 leave the memory to the caller. The same address is returned either
    /// way, so after a freeing call it must not be dereferenced.
    /// </summary>
    internal static unsafe void* DeleteHaStorage(boost.ha* storage, uint flags)
    {
        DestroyWeakPtrFirst64(storage);
        if ((flags & 1u) != 0u)
            delete(storage, 16ul);
        return storage;
    }

    /// <summary>
    /// Same pattern as DeleteHaStorage, with DestroyWeakPtrSecond64 doing the destruction.
    /// </summary>
    internal static unsafe void* DeleteHeStorage(boost.he* storage, uint flags)
    {
        DestroyWeakPtrSecond64(storage);
        if ((flags & 1u) != 0u)
            delete(storage, 16ul);
        return storage;
    }

    /// <summary>
    /// Both overloads pass in_buffer, out_buffer and op to ManageSlotFunctor64; the tag only
    /// selects the overload and is never read.
    /// </summary>
    internal static unsafe void InvokeFunctionManager(boost.detail.function.function_buffer* in_buffer, boost.detail.function.function_buffer* out_buffer, boost.detail.function.functor_manager_operation_type op, boost.detail.function.function_obj_tag tag)
    {
        ManageSlotFunctor64(in_buffer, out_buffer, op);
    }

    internal static unsafe void InvokeFunctionManager(boost.detail.function.function_buffer* in_buffer, boost.detail.function.function_buffer* out_buffer, boost.detail.function.functor_manager_operation_type op, boost.ns tag)
    {
        ManageSlotFunctor64(in_buffer, out_buffer, op);
    }

    internal static unsafe void VisitTrackedObjectFinal(boost.signals2.detail.tracked_objects_visitor* visitor, std.ys* t, boost.mpl.el* tag)
    {
    }

    internal static unsafe void NoOpIteratorRange(boost.hb** _First, boost.hb** _Last)
    {
    }

    /// <summary>
    /// Copies the pointer value held in _UIt into _It; the element it points at is untouched.
    /// </summary>
    internal static unsafe void CopyIterator(boost.hb** _It, boost.hb** _UIt)
    {
        *_It = *_UIt;
    }

    internal static unsafe std.gw* PassThroughGw(std.gw* value)
    {
        return value;
    }

    internal static unsafe std.ys* PassThroughYsValue(std.ys* o)
    {
        return o;
    }

    internal static unsafe void VisitTrackedObjectPointer(boost.signals2.detail.tracked_objects_visitor* visitor, std.ys** t, boost.mpl.eq* tag)
    {
    }

    internal static unsafe boost.hb** PassThroughIterator(boost.hb** _Arg)
    {
        return _Arg;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TypeIndexEquals(boost.typeindex.za* lhs, boost.typeindex.za* rhs)
    {
        // Reinterprets both arguments as stl_type_index pointers and returns hdq's result
        // unchanged.
        return hdq((boost.typeindex.stl_type_index*)lhs, (boost.typeindex.stl_type_index*)rhs);
    }

    internal static unsafe std.ys* PassThroughYsAlt(std.ys* o)
    {
        return o;
    }

    internal static unsafe void NoOpVisitTrackedObject(boost.signals2.detail.tracked_objects_visitor* visitor, std.ys* t, boost.mpl.eq* tag)
    {
    }

    internal static unsafe boost.hb* PassThroughHb(boost.hb* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void NoOpVisitTrackedPointer(boost.signals2.detail.tracked_objects_visitor* visitor, std.ys** t, boost.mpl.el* tag)
    {
    }

    internal static unsafe boost.hb* PassThroughHbValue(boost.hb* _Val)
    {
        return _Val;
    }

    internal static unsafe void* AsVoidFromHb(boost.hb* _It)
    {
        return _It;
    }

    /// <summary>
    /// No allocation happens: size is ignored and the caller's _Where is returned as the address to
    /// construct at. The other PlacementNew overload behaves the same for its tag type.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong size, void* _Where, i.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// 消息对话框
    /// </summary>
    /// <param name="text">消息对话框中显示的文本</param>
    /// <param name="caption">消息对话框的标题栏文本</param>
    /// <param name="buttons">指定显示哪些按钮的 MessageBoxButtons 值</param>
    /// <param name="icon">要显示的图标</param>
    internal static System.Windows.Forms.DialogResult ShowMessageBox(string text,string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton)
    {
        // defaultButton chooses which button starts with focus; the returned DialogResult tells
        // the caller which button closed the dialog.
        return System.Windows.Forms.MessageBox.Show(text,caption,buttons,icon,defaultButton);
    }

    /// <summary>
    /// Splits at the last space: the text before it becomes fname and the rest lname. "  Ann Marie
    /// Lee " trims to "Ann Marie Lee" with its last space at index 9, giving "Ann Marie" and "Lee".
    /// Both ref arguments are always overwritten, and an empty or all-whitespace name gives two
    /// empty strings.
    /// </summary>
    internal static void NameSplit(string name, ref string fname, ref string lname)
    {
        string subname = null;
        int lastSpace;

        subname = name.Trim();
        lastSpace = subname.LastIndexOf(' ');
        if (lastSpace > 0)
            fname = subname.Substring(0, lastSpace);
        else
            fname = "";
        // When lastSpace is -1 the start index is 0, so lname gets the whole trimmed string.
        lname = subname.Substring(lastSpace + 1);
    }

    /// <summary>
    /// 1, 2 and 3 in CS_only_which_registry map straight to LocalMachine, CurrentUser and Users.
    /// Any other value triggers probing with CheckForWriteableKey, LocalMachine first and then
    /// CurrentUser, and the result is stored so later calls skip the probe.
    /// </summary>
    internal static Microsoft.Win32.RegistryHive GetWriteableRegistryBranch()
    {
        Microsoft.Win32.RegistryHive RetRegBranch;
        switch (CS_only_which_registry)
        {
            case 1:
                RetRegBranch = Microsoft.Win32.RegistryHive.LocalMachine;
                return RetRegBranch;
            case 2:
                RetRegBranch = Microsoft.Win32.RegistryHive.CurrentUser;
                return RetRegBranch;
            case 3:
                RetRegBranch = Microsoft.Win32.RegistryHive.Users;
                return RetRegBranch;
            default:
                if (CheckForWriteableKey(Microsoft.Win32.RegistryHive.LocalMachine))
                {
                    CS_only_which_registry = 1;
                    RetRegBranch = Microsoft.Win32.RegistryHive.LocalMachine;
                }
                else if (CheckForWriteableKey(Microsoft.Win32.RegistryHive.CurrentUser))
                {
                    CS_only_which_registry = 2;
                    RetRegBranch = Microsoft.Win32.RegistryHive.CurrentUser;
                }
                else
                {
                    // Users is chosen without its own check, once both other hives have failed
                    // theirs.
                    CS_only_which_registry = 3;
                    RetRegBranch = Microsoft.Win32.RegistryHive.Users;
                }
                return RetRegBranch;
        }
    }

    /// <summary>
    /// Opens pathname read-only, since OpenSubKey has a single argument, and falls back to the
    /// other hive when the key is missing. hkcu_first true tries CurrentUser then LocalMachine, and
    /// false tries the reverse. Returns null when neither hive has the key; a returned key is open
    /// and the caller closes it.
    /// </summary>
    internal static Microsoft.Win32.RegistryKey OpenSubkeyIfDataExists(string pathname, bool hkcu_first)
    {
        Microsoft.Win32.RegistryKey Key, KeyLM = null;

        if (hkcu_first)
        {
            if ((Key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(pathname)) == null)
            {
                KeyLM = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pathname);
                Key = KeyLM;
            }
        }
        else
        {
            KeyLM = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pathname);
            if ((KeyLM == null) && (!hkcu_first))
                Key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(pathname);
            else
                Key = KeyLM;
        }

        return Key;
    }

    /// <summary>
    /// Reads "FNECallHome" through GetTimeFromOpenKey from the key OpenFNECallHomeSecurityKey
    /// returns, and closes the key before checking the result. A missing key and results of -1 or 1
    /// are all reported as -1, so callers cannot tell these cases apart.
    /// </summary>
    internal static Int64 GetFNECallHomeTime()
    {
        Microsoft.Win32.RegistryKey key = null;
        Int64 hometime;

        key = OpenFNECallHomeSecurityKey();
        if (key == null)
            return -1;

        hometime = GetTimeFromOpenKey(key, "FNECallHome", true);
        key.Close();
        if ((hometime != -1) && (hometime != 1))
            return hometime;
        else
            return -1;
    }

    /// <summary>
    /// Finds the first "&lt;keyword&gt;" and the first "&lt;/keyword&gt;" in value and stores the
    /// trimmed text between them under keyword. Nothing changes when either tag is absent. For
    /// keyword "id" and value "&lt;id&gt; 42 &lt;/id&gt;", locstart moves from 0 past the tag to 4,
    /// locend is 8, and Substring(4, 4) trims to "42".
    /// </summary>
    internal static void ParseXmlField(Dictionary<string, string> response, String keyword, String value)
    {
        int locend, locstart;
        string keywordend, keywordmatch;
        keywordmatch = "<" + keyword;
        keywordmatch += ">";
        locstart = value.IndexOf(keywordmatch);
        if (locstart != -1)
        {
            keywordend = "</" + keyword;
            keywordend += ">";
            locend = value.IndexOf(keywordend);
            if (locend != -1)
            {
                // Adding 2 accounts for the '<' and '>' around the keyword.
                locstart += keyword.Length + 2;
                // Removing first lets an existing entry be replaced, where Add alone would throw
                // ArgumentException; Remove on an absent key just returns false.
                response.Remove(keyword);
                response.Add(keyword, value.Substring(locstart, locend - locstart).Trim());
            }
        }
    }

    internal static unsafe void* PlacementNew(ulong size, void* _Where, ao.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void NoOpContainerBase(std._Container_base12* container)
    {
    }

    internal static unsafe ao.BitQueue* ResetBitQueue(ao.BitQueue* queue)
    {
        hmk((std.aaa*)queue);
        return queue;
    }

    /// <summary>
    /// Passes the low n bits of bits to hlz one at a time, least significant first, so bits 0b110
    /// with n 3 gives the calls 0, 1, 1. Past 8 iterations the shifted byte is 0, so extra calls
    /// receive 0; n of 0 or less makes no call.
    /// </summary>
    internal static unsafe void PushBits(ao.BitQueue* queue, byte bits, int n)
    {
        for (int i = 0; i < n; i++)
        {
            hlz(queue, (byte)(bits & 1));
            bits = (byte)(bits >> 1);
        }
    }

    internal static unsafe void ClearBitQueue(ao.BitQueue* queue)
    {
        hmj((std.aaa*)queue);
    }

    internal static unsafe void AssignFromPointer(std.aaa* vector, byte* _Val)
    {
        hnp(vector, _Val);
    }

    /// <summary>
    /// Copies _Old_size + 1 bytes so the byte just past the old contents comes along, so old size 5
    /// copies 6 bytes. _New_ptr needs room for that many; copier is not used.
    /// </summary>
    internal static unsafe void CopyWithTerminator(std.bn.__l11.zx* copier, sbyte* _New_ptr, sbyte* _Old_ptr, ulong _Old_size)
    {
        memcpy((void*)_New_ptr, (void*)_Old_ptr, _Old_size + 1ul);
    }

    internal static unsafe std.gy* AssignStringValue(std.gy* target, std.gy* _Right)
    {
        return AssignString64(target, _Right);
    }

    internal static unsafe byte* GetBufferPointer(std.aab* buffer)
    {
        return hnc((std.aae*)buffer);
    }

    internal static unsafe std.aac* CastToAac(std.aaa* value)
    {
        return (std.aac*)value;
    }

    internal static unsafe std.aad* CastToAad(std.aaa* value)
    {
        return (std.aad*)value;
    }

    internal static unsafe void NoOpAaa(std.aaa* value)
    {
    }

    internal static unsafe std.aad* CastToAadFromAaf(std.aaf* value)
    {
        return (std.aad*)value;
    }

    internal static unsafe std.aac* CastToAacAlt(std.aaa* value)
    {
        return (std.aac*)value;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool StringEquals(std.gy* _Left, std.gy* _Right)
    {
        return gde(_Left, _Right);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool StringNotEqualsPtr(std.gy* _Left, sbyte* _Right)
    {
        // Returns the opposite of gde's result for a string compared with a raw sbyte pointer.
        return !gde(_Left, _Right);
    }

    internal static unsafe void NoOpReleaseBytes(std.aad* allocator, byte* _Ptr)
    {
    }

    internal static unsafe std.aaj* PassThroughAaj(std.aaj* value, std.aad* allocator)
    {
        return value;
    }

    /// <summary>
    /// Stores the pointer read from _New_val into _Val and returns the previous value, so the
    /// caller keeps hold of the old proxy.
    /// </summary>
    internal static unsafe std._Container_proxy* ExchangeProxy(std._Container_proxy** _Val, void** _New_val)
    {
        std._Container_proxy* old = *_Val;
        *_Val = (std._Container_proxy*)*_New_val;
        return old;
    }

    internal static unsafe std.aag* PassThroughAag(std.aag* value, std.aad* allocator)
    {
        return value;
    }

    internal static unsafe void NoOpByteArray(byte** _Obj)
    {
    }

    internal static unsafe std.aac* PassThroughAac(std.aac* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Same policy as AllocateBuffer for 16-byte elements. Counts above ulong.MaxValue / 16 call
    /// ThrowLengthError64, 4096 bytes or more go to AllocateLargeBlock64, smaller non-zero sizes go
    /// to new, and zero gives null.
    /// </summary>
    internal static unsafe std._Container_proxy* AllocateProxy(std.aaj* allocator, ulong _Count)
    {
        if (_Count > 1152921504606846975ul)
            ThrowLengthError64();
        ulong size = _Count * 16ul;
        void* memory;
        if (size >= 4096ul)
            memory = AllocateLargeBlock64(size);
        else if (size != 0ul)
            memory = @new(size);
        else
            memory = null;
        return (std._Container_proxy*)memory;
    }

    /// <summary>
    /// With 1-byte elements the count already is the byte size, so no overflow check precedes the
    /// split: 4095 goes to new and 4096 to AllocateLargeBlock64. GetMaxSize accordingly reports
    /// ulong.MaxValue.
    /// </summary>
    internal static unsafe byte* AllocateBytes(std.aad* allocator, ulong _Count)
    {
        void* memory;
        if (_Count >= 4096ul)
            memory = AllocateLargeBlock64(_Count);
        else if (_Count != 0ul)
            memory = @new(_Count);
        else
            memory = null;
        return (byte*)memory;
    }

    internal static unsafe std.aad* PassThroughAad(std.aad* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Zeroes the first 8 bytes and returns the same pointer; nothing stored there is released.
    /// </summary>
    internal static unsafe std._Container_base12* ClearContainerBase(std._Container_base12* container)
    {
        *(long*)container = 0L;
        return container;
    }

    /// <summary>
    /// Elements are 8 bytes, so the limit is ulong.MaxValue / 8. The 4096-byte cut-over comes at
    /// 512 pointers, while 511 pointers (4088 bytes) still use new.
    /// </summary>
    internal static unsafe byte** AllocatePointerArray(std.aag* allocator, ulong _Count)
    {
        if (_Count > 2305843009213693951ul)
            ThrowLengthError64();
        ulong size = _Count * 8ul;
        void* memory;
        if (size >= 4096ul)
            memory = AllocateLargeBlock64(size);
        else if (size != 0ul)
            memory = @new(size);
        else
            memory = null;
        return (byte**)memory;
    }

    internal static unsafe std.aad* CastToAadAlt(std.aaa* value)
    {
        return (std.aad*)value;
    }

    internal static unsafe ulong GetMaxSize(std.aad* allocator)
    {
        return ulong.MaxValue;
    }

    internal static unsafe std.aad* CastToAadFromAafAlt(std.aaf* value)
    {
        return (std.aad*)value;
    }

    internal static unsafe char* DereferenceCharIterator(char** _It)
    {
        return *_It;
    }

    internal static unsafe std.gz* PassThroughGz(std.gz* _Arg)
    {
        return _Arg;
    }

    internal static unsafe byte* PassThroughByte(byte* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies a single byte from value to _Ptr; allocator is not used.
    /// </summary>
    internal static unsafe void AssignByte(std.aad* allocator, byte* _Ptr, byte* value)
    {
        *_Ptr = *value;
    }

    internal static unsafe std._Container_proxy* PassThroughProxy(std._Container_proxy* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe byte** DereferenceByteIterator(byte*** _It)
    {
        return *_It;
    }

    internal static unsafe long ByteIteratorDistance(byte*** _First, byte*** _Last)
    {
        // Shifting by 3 divides the byte difference by the 8-byte pointer size, so pointers 40
        // bytes apart give 5.
        return ((long)*_Last - (long)*_First) >> 3;
    }

    internal static unsafe byte** OffsetByteIterator(byte*** _It, long _Off)
    {
        return *_It;
    }

    internal static unsafe void NoOpByteRange(byte** _First, byte** _Last)
    {
    }

    /// <summary>
    /// Applies the same length check as AllocatePointerArray before multiplying, so any accepted
    /// count returns without wrapping; for example, 3 gives 24.
    /// </summary>
    internal static ulong ComputeByteSize(ulong _Count)
    {
        if (_Count > 2305843009213693951ul)
            ThrowLengthError64();
        return _Count * 8ul;
    }

    internal static unsafe void NoOpCharRange(char** _First, char** _Last)
    {
    }

    internal static unsafe void* AsVoidFromByte(byte* _It)
    {
        return _It;
    }

    internal static unsafe std._Container_proxy* PassThroughProxyValue(std._Container_proxy* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Returns the proxy address unchanged as void*.
    /// </summary>
    internal static unsafe void* AsVoidFromProxy(std._Container_proxy* _It)
    {
        return _It;
    }
}
