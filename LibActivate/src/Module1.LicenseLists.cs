internal partial class Module1
{
    internal static unsafe boost.signals2.connection* ForwardConnectionPointer(boost.signals2.connection* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Sets the three 4-byte words at offsets 0, 4 and 8 to zero and returns self, so a 12-byte
    /// object starts out empty; bytes past offset 11 are not touched.
    /// </summary>
    internal static unsafe boost.signals2.slot_base* ZeroSlotBase(boost.signals2.slot_base* self)
    {
        *((int*)self) = 0;
        *((int*)((nint)self + 4)) = 0;
        *((int*)((nint)self + 8)) = 0;
        return self;
    }

    /// <summary>
    /// Compares the 32-bit values the two pointers point at, not the pointers themselves, and
    /// returns the pointer whose value is larger. On a tie the strict less-than fails, so _Left
    /// comes back: with both values 7 the caller gets _Left.
    /// </summary>
    internal static unsafe sbyte** MaxPointerRef(sbyte** _Left, sbyte** _Right)
    {
        sbyte** larger;
        if (*((uint*)_Left) < *((uint*)_Right))
        {
            larger = _Right;
        }
        else
        {
            larger = (sbyte**)_Left;
        }
        var result = larger;
        return result;
    }

    /// <summary>
    /// Returns _Val unchanged without reading through it; the other forwarding helpers here behave
    /// the same way for their own pointer types.
    /// </summary>
    internal static unsafe std.StreamBuffer* ForwardValueHolder(std.StreamBuffer* _Val)
    {
        return _Val;
    }

    internal static unsafe boost.FallbackTypeHolder* ForwardVariantSlot(boost.FallbackTypeHolder* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Zeroes the same three words as ZeroSlotBase. The tag argument only selects this overload and
    /// is never read.
    /// </summary>
    internal static unsafe std.ContainerRef* ZeroPointerVector(std.ContainerRef* self, std._Zero_then_variadic_args_t tag)
    {
        *((int*)self) = 0;
        *((int*)((nint)self + 4)) = 0;
        *((int*)((nint)self + 8)) = 0;
        return self;
    }

    internal static unsafe ProgInfo.ValidProductAndLevel* ForwardProductLevel(ProgInfo.ValidProductAndLevel* _Arg)
    {
        var result = _Arg;
        return result;
    }

    internal static unsafe ProgInfo.ValidProductAndLevel* ForwardProductLevelPtr(ProgInfo.ValidProductAndLevel* _Ptr)
    {
        var result = _Ptr;
        return result;
    }

    /// <summary>
    /// Same three-word zeroing as ZeroPointerVector, for a different container type; the tag is not
    /// read.
    /// </summary>
    internal static unsafe std.ZeroedContainer* ZeroContainer(std.ZeroedContainer* self, std._Zero_then_variadic_args_t tag)
    {
        *((int*)self) = 0;
        *((int*)((nint)self + 4)) = 0;
        *((int*)((nint)self + 8)) = 0;
        return self;
    }

    internal static unsafe sbyte* ForwardBytePointer(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe sbyte* ReturnBytePointer(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe sbyte* PassBytePointer(sbyte* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Exchanges the two stored pointers through a temporary. Only the pointers move; the bodies
    /// they point at are not touched, and passing the same address for both leaves it unchanged.
    /// </summary>
    internal static unsafe void SwapConnectionBodies(boost.signals2.detail.connection_body_base** _Left, boost.signals2.detail.connection_body_base** _Right)
    {
        var held = *(boost.signals2.detail.connection_body_base**)_Left;
        *(boost.signals2.detail.connection_body_base**)_Left = *(boost.signals2.detail.connection_body_base**)_Right;
        *(boost.signals2.detail.connection_body_base**)_Right = held;
    }

    /// <summary>
    /// A 4-byte discriminator sits at offset 0 and the member storage follows at offset 4. A
    /// negative discriminator marks a backup copy and is mapped back to its logical index before
    /// the switch.
    /// </summary>
    internal static unsafe void DestroyVariantSlot(boost.FallbackTypeHolder* self, boost.detail.variant.destroyer* visitor)
    {
        var storage = (boost.FallbackTypeHolder*)((nint)self + 4);
        int which;
        int isBackup;
        if (*((int*)self) < 0)
        {
            isBackup = 1;
        }
        else
        {
            isBackup = 0;
        }
        if ((byte)isBackup != 0)
        {
            // For a backup discriminator d the logical index is -(d + 1): -1 gives 0, -2 gives 1
            // and -3 gives 2, so a backup copy destroys the same member type as a normal one.
            which = -(*((int*)self) + 1);
        }
        else
        {
            which = *((int*)self);
        }
        // Only indices 0, 1 and 2 own a member that needs destroying; every other index, including
        // the default, goes to VariantForcedReturn.
        switch (which)
        {
            case 0:
                DestroyWeakPtrFirst((boost.ConnectionHandleFirst*)storage);
                break;
            case 1:
                DestroyWeakPtrSecond((boost.ConnectionHandleSecond*)storage);
                break;
            case 2:
                DestroyForeignVoidWeakPtr((boost.signals2.detail.foreign_void_weak_ptr*)storage, 0);
                break;
            case 3:
                VariantForcedReturn();
                break;
            case 4:
                VariantForcedReturn();
                break;
            case 5:
                VariantForcedReturn();
                break;
            case 6:
                VariantForcedReturn();
                break;
            case 7:
                VariantForcedReturn();
                break;
            case 8:
                VariantForcedReturn();
                break;
            case 9:
                VariantForcedReturn();
                break;
            case 10:
                VariantForcedReturn();
                break;
            case 11:
                VariantForcedReturn();
                break;
            case 12:
                VariantForcedReturn();
                break;
            case 13:
                VariantForcedReturn();
                break;
            case 14:
                VariantForcedReturn();
                break;
            case 15:
                VariantForcedReturn();
                break;
            case 16:
                VariantForcedReturn();
                break;
            case 17:
                VariantForcedReturn();
                break;
            case 18:
                VariantForcedReturn();
                break;
            case 19:
                VariantForcedReturn();
                break;
            default:
                VariantForcedReturn();
                break;
        }
    }

    /// <summary>
    /// Clears only the first 4-byte word; any later fields keep their values.
    /// </summary>
    internal static unsafe boost.SlotNode* ZeroInt(boost.SlotNode* self)
    {
        *((int*)self) = 0;
        return self;
    }

    /// <summary>
    /// Same effect as ZeroInt on a different type: one word at offset 0 is set to 0.
    /// </summary>
    internal static unsafe boost.Resettable* ResetInt(boost.Resettable* self)
    {
        *((int*)self) = 0;
        return self;
    }

    internal static unsafe std.ListNodeBase* ZeroTriple(std.ListNodeBase* self)
    {
        *((int*)self) = 0;
        *((int*)((nint)self + 4)) = 0;
        *((int*)((nint)self + 8)) = 0;
        return self;
    }

    /// <summary>
    /// Zeroing the three words empties the container in the layout that CountActivatedLicenses
    /// reads, where the first two words bound the elements. Nothing is freed here, so a buffer the
    /// words still pointed at is no longer reachable through this object.
    /// </summary>
    internal static unsafe std.ContainerData* ClearObjectList(std.ContainerData* self)
    {
        *((int*)self) = 0;
        *((int*)((nint)self + 4)) = 0;
        *((int*)((nint)self + 8)) = 0;
        return self;
    }

    internal static unsafe std.ContainerView* ForwardNoOpHolder(std.ContainerView* self)
    {
        return self;
    }

    /// <summary>
    /// Zeroes the words VectorCount reads at offsets 0 and 4, so a count taken afterwards is 0.
    /// </summary>
    internal static unsafe std.PointerStorage* ClearPointerStorage(std.PointerStorage* self)
    {
        *((int*)self) = 0;
        *((int*)((nint)self + 4)) = 0;
        *((int*)((nint)self + 8)) = 0;
        return self;
    }

    /// <summary>
    /// The self allocator is not read. Each element is 8 bytes, so a count of 512 asks for 4096
    /// bytes and takes the large-block path, while 511 asks for 4088 bytes and uses new.
    /// </summary>
    internal static unsafe ProgInfo.ValidProductAndLevel* AllocateBuffer(std.Allocator* self, uint _Count)
    {
        uint size;
        void* memory;
        ProgInfo.ValidProductAndLevel* result;
        // Counts above 536870911 go to ThrowBadArrayNewLength before any size is computed, since 536870911 * 8 is the
        // largest product that still fits in a 32-bit uint; one more element would wrap the byte
        // size.
        if (_Count > 536870911)
        {
            ThrowBadArrayNewLength();
        }
        size = _Count * 8;
        // Requests of 4096 bytes or more go through AllocateLargeBlock and smaller ones through new, so whoever
        // frees this buffer must use the matching path for the same size; a zero count yields null
        // without allocating.
        if (size >= 4096)
        {
            memory = AllocateLargeBlock(size);
        }
        else if (size != 0)
        {
            memory = @new(size);
        }
        else
        {
            memory = null;
        }
        result = (ProgInfo.ValidProductAndLevel*)memory;
        return result;
    }

    internal static unsafe std.Allocator* ForwardAllocator(std.Allocator* self)
    {
        return self;
    }

    /// <summary>
    /// Scans for the terminating null to get the length, so _Ptr must be null-terminated; an empty
    /// string passes a length of 0 to InsertChars.
    /// </summary>
    internal static unsafe std.BasicString* AssignCString(std.BasicString* self, uint _Off, sbyte* _Ptr)
    {
        var end = _Ptr;
        while (*end != 0)
        {
            end = (sbyte*)((nint)end + 1);
        }
        std.BasicString* result;
        var length = (uint)(int)((nint)end - (nint)_Ptr);
        result = InsertChars(self, _Off, _Ptr, length);
        return result;
    }

    /// <summary>
    /// Reads the source string's length from offset 16 and its capacity from offset 20. A capacity
    /// of 16 or more means the characters live in a separate block whose address is stored at
    /// offset 0; otherwise they sit inline starting at offset 0.
    /// </summary>
    internal static unsafe std.BasicString* AssignString(std.BasicString* self, uint _Off, std.BasicString* _Right)
    {
        sbyte* data;
        std.BasicString* result;
        sbyte* text;
        var length = (uint)(*((int*)((nint)_Right + 16)));
        data = (sbyte*)_Right;
        int isLarge;
        if (16 <= (uint)(*((int*)((nint)_Right + 20))))
        {
            isLarge = 1;
        }
        else
        {
            isLarge = 0;
        }
        if ((byte)isLarge != 0)
        {
            data = *(sbyte**)_Right;
        }
        text = data;
        // Unlike AssignCString, the length comes from the stored size, with no scan for a
        // terminator.
        result = InsertChars(self, _Off, text, length);
        return result;
    }

    /// <summary>
    /// Reinterprets the vector's address as its allocator, so the allocator is taken to sit at
    /// offset 0 of the vector.
    /// </summary>
    internal static unsafe std.Allocator* VectorAsAllocator(std.VectorBase* self)
    {
        var allocator = (std.Allocator*)self;
        return allocator;
    }

    /// <summary>
    /// The first and last element pointers sit at offsets 0 and 4, and the shift by 3 divides by
    /// the 8-byte element size, so a gap of 40 bytes gives 5.
    /// </summary>
    internal static unsafe uint VectorCount(std.VectorBase* self)
    {
        var storage = (std.PointerStorage*)self;
        var count = (uint)(*((int*)((nint)storage + 4)) - *((int*)storage) >> 3);
        return count;
    }

    /// <summary>
    /// Ignores allocator and returns the same limit AllocateBuffer enforces: 536870911 elements of
    /// 8 bytes make 4294967288 bytes, the largest multiple of 8 below 2^32.
    /// </summary>
    internal static unsafe uint MaxAllocationCount(std.Allocator* allocator)
    {
        uint maxCount = 536870911;
        return maxCount;
    }

    /// <summary>
    /// Builds the new contents in _New_ptr in three parts: the first _Off old bytes, then the
    /// _Count new bytes, then the rest of the old string. _New_ptr must hold _Old_size + _Count + 1
    /// bytes and must not overlap either source, because memcpy is used for each part.
    /// </summary>
    internal static unsafe void SpliceStringBuffer(std.bv.__l2.StringBufferRebuilder* self, sbyte* _New_ptr, sbyte* _Old_ptr, uint _Old_size, uint _Off, sbyte* _Ptr, uint _Count)
    {
        memcpy((void*)_New_ptr, (void*)_Old_ptr, _Off);
        sbyte* tail;
        sbyte* inserted;
        inserted = (sbyte*)((nint)_New_ptr + (int)_Off);
        memcpy((void*)inserted, (void*)_Ptr, _Count);
        tail = (sbyte*)((nint)_New_ptr + (int)_Off + (int)_Count);
        // The + 1 also copies the terminator. With "abcd" (size 4), _Off 2 and "XY" (count 2),
        // this step copies "cd" plus the null, giving "abXYcd".
        memcpy((void*)tail, (void*)((nint)_Old_ptr + (int)_Off), _Old_size - _Off + 1);
    }

    /// <summary>
    /// Like VectorAsAllocator, this treats offset 0 of the container as its allocator.
    /// </summary>
    internal static unsafe std.Allocator* ContainerAsAllocator(std.ZeroedContainer* self)
    {
        var allocator = (std.Allocator*)self;
        return allocator;
    }

    internal static unsafe void* ProductLevelAsVoid(ProgInfo.ValidProductAndLevel* _It)
    {
        var result = (void*)_It;
        return result;
    }

    /// <summary>
    /// Reads the element pointer stored at _It, one level of indirection, without checking it.
    /// </summary>
    internal static unsafe ProgInfo.ValidProductAndLevel* DereferenceProductLevel(ProgInfo.ValidProductAndLevel** _It)
    {
        var result = *(ProgInfo.ValidProductAndLevel**)_It;
        return result;
    }

    internal static unsafe boost.signals2.detail.connection_body_base** ForwardConnectionBodySlot(boost.signals2.detail.connection_body_base** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Dispatches on the logical index alone; internal_which and the visitor are not read, so the
    /// caller must already have turned a backup index into a logical one.
    /// 0 is destroyed with DestroyWeakPtrFirst, 1 with DestroyWeakPtrSecond, and 2 as a weak pointer; any other index goes to VariantForcedReturn.
    /// </summary>
    internal static unsafe void DestroyVariantStorage(int internal_which, int logical_which, boost.detail.variant.destroyer* visitor, void* storage)
    {
        switch (logical_which)
        {
            case 0:
                DestroyWeakPtrFirst((boost.ConnectionHandleFirst*)storage);
                break;
            case 1:
                DestroyWeakPtrSecond((boost.ConnectionHandleSecond*)storage);
                break;
            case 2:
                DestroyForeignVoidWeakPtr((boost.signals2.detail.foreign_void_weak_ptr*)storage, 0);
                break;
            case 3:
                VariantForcedReturn();
                break;
            case 4:
                VariantForcedReturn();
                break;
            case 5:
                VariantForcedReturn();
                break;
            case 6:
                VariantForcedReturn();
                break;
            case 7:
                VariantForcedReturn();
                break;
            case 8:
                VariantForcedReturn();
                break;
            case 9:
                VariantForcedReturn();
                break;
            case 10:
                VariantForcedReturn();
                break;
            case 11:
                VariantForcedReturn();
                break;
            case 12:
                VariantForcedReturn();
                break;
            case 13:
                VariantForcedReturn();
                break;
            case 14:
                VariantForcedReturn();
                break;
            case 15:
                VariantForcedReturn();
                break;
            case 16:
                VariantForcedReturn();
                break;
            case 17:
                VariantForcedReturn();
                break;
            case 18:
                VariantForcedReturn();
                break;
            case 19:
                VariantForcedReturn();
                break;
            default:
                VariantForcedReturn();
                break;
        }
    }

    internal static unsafe FNELicense* ForwardLicense(FNELicense* _Ptr)
    {
        var result = _Ptr;
        return result;
    }

    internal static unsafe std.NodeLinkHolder* ZeroBuffer(std.NodeLinkHolder* self, std._Zero_then_variadic_args_t tag)
    {
        *((int*)self) = 0;
        *((int*)((nint)self + 4)) = 0;
        *((int*)((nint)self + 8)) = 0;
        return self;
    }

    /// <summary>
    /// Reports every pair of allocators as equal, whatever their contents.
    /// </summary>
    internal static unsafe bool AlwaysEqualAllocators(std.CharAllocator* _Lhs, std.CharAllocator* _Rhs)
    {
        return true;
    }

    /// <summary>
    /// Copies only the first 4-byte word from source into self and returns self; later bytes, if
    /// any, are left alone.
    /// </summary>
    internal static unsafe std.ValueSlot* AssignValueSlot(std.ValueSlot* self, std.ValueSlot* source)
    {
        *((int*)self) = *((int*)source);
        return self;
    }

    internal static unsafe std.ValueSlotB* AssignValueSlotB(std.ValueSlotB* self, std.ValueSlotB* source)
    {
        *((int*)self) = *((int*)source);
        return self;
    }

    /// <summary>
    /// Same single-word copy as AssignValueSlot.
    /// </summary>
    internal static unsafe std.ValueSlot* CopyValueSlotFrom(std.ValueSlot* self, std.ValueSlot* source)
    {
        *((int*)self) = *((int*)source);
        return self;
    }

    internal static unsafe std.ValueSlotB* CopyValueSlotBFrom(std.ValueSlotB* self, std.ValueSlotB* source)
    {
        *((int*)self) = *((int*)source);
        return self;
    }

    /// <summary>
    /// Moves the first word forward to the value of the second and returns that value as an element
    /// pointer. After InitIteratorPair both words hold _Dest, so the first call returns _Dest.
    /// </summary>
    internal static unsafe ProgInfo.ValidProductAndLevel* AdvanceIteratorPair(std.IteratorPair* self)
    {
        *((int*)self) = *((int*)((nint)self + 4));
        var current = (ProgInfo.ValidProductAndLevel*)*(uint*)((nint)self + 4);
        return current;
    }

    internal static unsafe void ReleaseIteratorPair(std.IteratorPair* self)
    {
    }

    /// <summary>
    /// Stores _Dest in both of the first two words and the allocator's address in the third. Each
    /// word is 4 bytes wide, matching the 32-bit layout the other offsets in this class assume.
    /// </summary>
    internal static unsafe std.IteratorPair* InitIteratorPair(std.IteratorPair* self, ProgInfo.ValidProductAndLevel* _Dest, std.Allocator* _Al_)
    {
        *((int*)self) = (int)_Dest;
        *((int*)((nint)self + 4)) = (int)_Dest;
        *((int*)((nint)self + 8)) = (int)_Al_;
        return self;
    }

    internal static unsafe std.ZeroedAllocPair* ZeroAllocPair(std.ZeroedAllocPair* self)
    {
        *((int*)self) = 0;
        *((int*)((nint)self + 4)) = 0;
        *((int*)((nint)self + 8)) = 0;
        return self;
    }

    internal static unsafe std.NodeBaseView* ForwardRefHolder(std.NodeBaseView* self)
    {
        return self;
    }

    /// <summary>
    /// Returns a default-initialized value_tag; slot is not read.
    /// </summary>
    internal static unsafe boost.signals2.detail.value_tag DefaultValueTag(std.ValueSlot* slot)
    {
        boost.signals2.detail.value_tag result;
        boost.signals2.detail.value_tag tag;
        tag = default;
        result = tag;
        return result;
    }

    internal static unsafe std.ValueSlot* ForwardValueSlot(std.ValueSlot* f, boost.signals2.detail.value_tag tag)
    {
        return f;
    }

    internal static unsafe void VisitTrackedObject(boost.signals2.detail.tracked_objects_visitor* visitor, std.ValueSlot* t)
    {
    }

    internal static unsafe ProgInfo.ValidProductAndLevel* ForwardProductLevelC(ProgInfo.ValidProductAndLevel* _Arg)
    {
        var result = _Arg;
        return result;
    }

    /// <summary>
    /// The mpl index, flag and argument pointers are not read, and neither is internal_which.
    /// Dispatch on logical_which matches DestroyVariantStorage case for case.
    /// </summary>
    internal static unsafe void DestroyVariantStorageFromTag(int internal_which, int logical_which, boost.detail.variant.destroyer* visitor, void* storage, boost.mpl.MplIndex index, boost.FallbackTypeHolder.has_fallback_type_ no_backup_flag, boost.mpl.MplVisitorArgument* visitorArgument, boost.detail.variant.VisitorArgumentA* stepArgument)
    {
        switch (logical_which)
        {
            case 0:
                DestroyWeakPtrFirst((boost.ConnectionHandleFirst*)storage);
                break;
            case 1:
                DestroyWeakPtrSecond((boost.ConnectionHandleSecond*)storage);
                break;
            case 2:
                DestroyForeignVoidWeakPtr((boost.signals2.detail.foreign_void_weak_ptr*)storage, 0);
                break;
            case 3:
                VariantForcedReturn();
                break;
            case 4:
                VariantForcedReturn();
                break;
            case 5:
                VariantForcedReturn();
                break;
            case 6:
                VariantForcedReturn();
                break;
            case 7:
                VariantForcedReturn();
                break;
            case 8:
                VariantForcedReturn();
                break;
            case 9:
                VariantForcedReturn();
                break;
            case 10:
                VariantForcedReturn();
                break;
            case 11:
                VariantForcedReturn();
                break;
            case 12:
                VariantForcedReturn();
                break;
            case 13:
                VariantForcedReturn();
                break;
            case 14:
                VariantForcedReturn();
                break;
            case 15:
                VariantForcedReturn();
                break;
            case 16:
                VariantForcedReturn();
                break;
            case 17:
                VariantForcedReturn();
                break;
            case 18:
                VariantForcedReturn();
                break;
            case 19:
                VariantForcedReturn();
                break;
            default:
                VariantForcedReturn();
                break;
        }
    }

    internal static unsafe std.CharAllocator* ForwardCharAllocator(std.CharAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void VisitTrackedObjectIndexed(boost.signals2.detail.tracked_objects_visitor* visitor, std.ValueSlot* t, int index)
    {
    }

    internal static unsafe ProgInfo.ValidProductAndLevel* ForwardProductLevelD(ProgInfo.ValidProductAndLevel* _Arg)
    {
        var result = _Arg;
        return result;
    }

    /// <summary>
    /// Destroys whatever storage holds as the first variant type; the typed pointer t and the
    /// remaining arguments are not read, so storage must already hold that type.
    /// </summary>
    internal static unsafe void DestroyFirstVariantMember(int internal_which, boost.detail.variant.destroyer* visitor, void* storage, boost.ConnectionHandleFirst* t, boost.FallbackTypeHolder.has_fallback_type_ noBackupFlag, int marker)
    {
        DestroyWeakPtrFirst((boost.ConnectionHandleFirst*)storage);
    }

    /// <summary>
    /// Same as DestroyFirstVariantMember, for the second variant type.
    /// </summary>
    internal static unsafe void DestroySecondVariantMember(int internal_which, boost.detail.variant.destroyer* visitor, void* storage, boost.ConnectionHandleSecond* t, boost.FallbackTypeHolder.has_fallback_type_ noBackupFlag, int marker)
    {
        DestroyWeakPtrSecond((boost.ConnectionHandleSecond*)storage);
    }

    /// <summary>
    /// Same pattern for the weak-pointer member: storage is destroyed and t is ignored.
    /// </summary>
    internal static unsafe void DestroyForeignMemberBranch(int internal_which, boost.detail.variant.destroyer* visitor, void* storage, boost.signals2.detail.foreign_void_weak_ptr* t, boost.FallbackTypeHolder.has_fallback_type_ noBackupFlag, int marker)
    {
        DestroyForeignVoidWeakPtr((boost.signals2.detail.foreign_void_weak_ptr*)storage, 0);
    }

    internal static unsafe void VisitUnrolledNoOp(int internalWhich, boost.detail.variant.destroyer* visitor, void* storage, boost.detail.variant.apply_visitor_unrolled* unrolled, boost.FallbackTypeHolder.has_fallback_type_ noBackupFlag, int marker)
    {
        VariantForcedReturn();
    }

    internal static unsafe void VisitUnrolledNoOpB(int internalWhich, int logicalWhich, boost.detail.variant.destroyer* visitor, void* storage, boost.mpl.MplTypeTag typeTag, boost.FallbackTypeHolder.has_fallback_type_ noBackupFlag, boost.mpl.MplVisitorTag* visitorTag, boost.detail.variant.VariantState* state)
    {
        VariantForcedReturn();
    }

    internal static unsafe void VisitTrackedValue(boost.signals2.detail.tracked_objects_visitor* self, std.ValueSlot* t)
    {
    }

    /// <summary>
    /// Same as DestroyFirstVariantMember with fewer parameters: storage, not member, is what gets
    /// destroyed.
    /// </summary>
    internal static unsafe void DestroyFirstMemberBranch(int internalWhich, boost.detail.variant.destroyer* visitor, void* storage, boost.ConnectionHandleFirst* member, boost.mpl.MplTypeTag typeTag)
    {
        DestroyWeakPtrFirst((boost.ConnectionHandleFirst*)storage);
    }

    internal static unsafe void DestroySecondMemberBranch(int internalWhich, boost.detail.variant.destroyer* visitor, void* storage, boost.ConnectionHandleSecond* member, boost.mpl.MplTypeTag typeTag)
    {
        DestroyWeakPtrSecond((boost.ConnectionHandleSecond*)storage);
    }

    internal static unsafe void DestroyForeignWeakPtrBranch(int internalWhich, boost.detail.variant.destroyer* visitor, void* storage, boost.signals2.detail.foreign_void_weak_ptr* member, boost.mpl.MplTypeTag typeTag)
    {
        DestroyForeignVoidWeakPtr((boost.signals2.detail.foreign_void_weak_ptr*)storage, 0);
    }

    internal static unsafe void VisitTrackedValueIndexed(boost.signals2.detail.tracked_objects_visitor* self, std.ValueSlot* t, boost.mpl.MplIndex* index)
    {
    }

    /// <summary>
    /// Views raw variant storage as the first member type; no check is made that the variant
    /// actually holds it.
    /// </summary>
    internal static unsafe boost.ConnectionHandleFirst* StorageAsFirstMember(void* storage)
    {
        var member = (boost.ConnectionHandleFirst*)storage;
        return member;
    }

    /// <summary>
    /// Destroys operand directly; self and marker are unused.
    /// </summary>
    internal static unsafe void DestroyFirstMember(boost.detail.variant.destroyer* self, boost.ConnectionHandleFirst* operand, int marker)
    {
        DestroyWeakPtrFirst(operand);
    }

    internal static unsafe boost.ConnectionHandleSecond* StorageAsSecondMember(void* storage)
    {
        var member = (boost.ConnectionHandleSecond*)storage;
        return member;
    }

    internal static unsafe void DestroySecondMember(boost.detail.variant.destroyer* self, boost.ConnectionHandleSecond* operand, int marker)
    {
        DestroyWeakPtrSecond(operand);
    }

    internal static unsafe boost.signals2.detail.foreign_void_weak_ptr* StorageAsForeignWeakPtr(void* storage)
    {
        var member = (boost.signals2.detail.foreign_void_weak_ptr*)storage;
        return member;
    }

    internal static unsafe void DestroyForeignWeakPtr(boost.detail.variant.destroyer* self, boost.signals2.detail.foreign_void_weak_ptr* operand, int marker)
    {
        DestroyForeignVoidWeakPtr(operand, 0);
    }

    /// <summary>
    /// Destroys the member, then frees its 8 bytes only when bit 0 of flags is set: flags 0 just
    /// destroys, while flags 1 also frees. The original address is returned either way.
    /// </summary>
    internal static unsafe void* DeleteFirstMember(boost.ConnectionHandleFirst* self, uint flags)
    {
        DestroyWeakPtrFirst(self);
        if ((flags & 1) != 0)
        {
            delete((void*)self, checked((uint)8));
        }
        var result = (void*)self;
        return result;
    }

    /// <summary>
    /// Same as DeleteFirstMember, for the second member type.
    /// </summary>
    internal static unsafe void* DeleteSecondMember(boost.ConnectionHandleSecond* self, uint flags)
    {
        DestroyWeakPtrSecond(self);
        if ((flags & 1) != 0)
        {
            delete((void*)self, checked((uint)8));
        }
        var result = (void*)self;
        return result;
    }

    /// <summary>
    /// Passes the stored function object to DestroySlotFunctor as a value slot.
    /// </summary>
    internal static unsafe void ClearFunctionBuffer(boost.detail.function.function_buffer* function_obj_ptr)
    {
        var slot = (std.ValueSlot*)function_obj_ptr;
        DestroySlotFunctor(slot);
    }

    /// <summary>
    /// The tag only picks this overload; every operation is handed unchanged to ManageSlotFunctor.
    /// </summary>
    internal static unsafe void ManageFunctionObject(boost.detail.function.function_buffer* in_buffer, boost.detail.function.function_buffer* out_buffer, boost.detail.function.functor_manager_operation_type op, boost.detail.function.function_obj_tag tag)
    {
        ManageSlotFunctor(in_buffer, out_buffer, op);
    }

    /// <summary>
    /// Same forwarding as ManageFunctionObject, selected by a different tag type.
    /// </summary>
    internal static unsafe void ManageFunctionObjectTagged(boost.detail.function.function_buffer* in_buffer, boost.detail.function.function_buffer* out_buffer, boost.detail.function.functor_manager_operation_type op, boost.FunctorTag tag)
    {
        ManageSlotFunctor(in_buffer, out_buffer, op);
    }

    internal static unsafe void VisitTrackedValueByIndex(boost.signals2.detail.tracked_objects_visitor* self, std.ValueSlot* t, boost.mpl.MplIndex* index)
    {
    }

    internal static unsafe std.ReferenceHolder* ForwardReferenceHolder(std.ReferenceHolder* self)
    {
        return self;
    }

    internal static unsafe std.ValueSlot* ForwardValueSlotB(std.ValueSlot* o)
    {
        return o;
    }

    internal static unsafe void VisitTrackedValueByPointer(boost.signals2.detail.tracked_objects_visitor* self, std.ValueSlot** t, boost.mpl.MplTypeTag* typeTag)
    {
    }

    /// <summary>
    /// Reinterprets both indexes as stl_type_index and lets StlTypeIndexEquals decide.
    /// </summary>
    internal static unsafe bool TypeIndexEquals(boost.typeindex.TypeIndex* lhs, boost.typeindex.TypeIndex* rhs)
    {
        var result = StlTypeIndexEquals((boost.typeindex.stl_type_index*)lhs, (boost.typeindex.stl_type_index*)rhs);
        return result;
    }

    internal static unsafe std.ValueSlot* ForwardValueSlotC(std.ValueSlot* o)
    {
        return o;
    }

    /// <summary>
    /// Copies the first 4-byte word of f into the start of the function buffer; self and tag are
    /// not read.
    /// </summary>
    internal static unsafe void CopyFunctionBuffer(boost.detail.function.FunctionHolder* self, std.ValueSlot* f, boost.detail.function.function_buffer* functor, boost.FunctorTag tag)
    {
        var target = (std.ValueSlot*)functor;
        *((int*)target) = *((int*)f);
    }

    internal static unsafe void IgnoreTrackedValue(boost.signals2.detail.tracked_objects_visitor* self, std.ValueSlot* t, boost.mpl.MplTypeTag* typeTag)
    {
    }

    internal static unsafe void IgnoreTrackedValueByPointer(boost.signals2.detail.tracked_objects_visitor* self, std.ValueSlot** t, boost.mpl.MplIndex* index)
    {
    }

    /// <summary>
    /// No memory is allocated here. The object is placed at _Where, and size is not read.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where, ak.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// fgetc returns EOF (-1) at end of file or on error; in that case this returns false and
    /// *_Byte keeps its old value. A byte that is read, including 0xFF, arrives as 0 to 255, so it
    /// never collides with -1.
    /// </summary>
    internal static unsafe bool ReadByteFromFile(sbyte* _Byte, _iobuf* _File)
    {
        bool result;
        var value = fgetc(_File);
        if (value == -1)
        {
            result = false;
        }
        else
        {
            *_Byte = (sbyte)value;
            result = true;
        }
        return result;
    }

    /// <summary>
    /// fputc returns EOF (-1) on failure. It writes its argument as an unsigned char and returns
    /// that value, so writing a byte of -1 returns 255 and is not mistaken for failure.
    /// </summary>
    internal static unsafe bool WriteByteToFile(sbyte _Byte, _iobuf* _File)
    {
        int written;
        if (fputc(_Byte, _File) != -1)
        {
            written = 1;
        }
        else
        {
            written = 0;
        }
        var result = written != 0;
        return result;
    }

    /// <summary>
    /// The byte cast turns a stored -1 (0xFF) into 255 before ungetc. Passed as -1 it would equal
    /// EOF, and nothing would be pushed back.
    /// </summary>
    internal static unsafe bool UngetByteFromFile(sbyte* _Byte, _iobuf* _File)
    {
        int pushedBack;
        if (ungetc(unchecked((byte)(*_Byte)), _File) != -1)
        {
            pushedBack = 1;
        }
        else
        {
            pushedBack = 0;
        }
        var result = pushedBack != 0;
        return result;
    }

    /// <summary>
    /// Releases the member at offset 112 through ekm, then frees it through DestroyIos; both steps run on
    /// the same offset, in that order.
    /// </summary>
    internal static unsafe void ReleaseActivatedLicenses(std.ActivatedLicensesWrapper* self)
    {
        ekm((std.ActivatedLicensesWrapper*)((nint)self + 112));
        DestroyIos((std.ReleaseHelper*)((nint)self + 112));
    }

    /// <summary>
    /// Releases the member at offset 104 through eju, then frees it through DestroyIos.
    /// </summary>
    internal static unsafe void ReleaseLicenseAccumulator(std.LicenseAccumulator* self)
    {
        eju((std.LicenseAccumulator*)((nint)self + 104));
        DestroyIos((std.ReleaseHelper*)((nint)self + 104));
    }

    /// <summary>
    /// Stores 1 or 0 in the byte at offset 0, depending on whether fDefaultMissingParts asks for
    /// default missing parts, then empties the path buffers. ClearDosPathParts never touches offset
    /// 0, so the flag survives the call.
    /// </summary>
    internal static unsafe DosPath* InitDosPath(DosPath* self, DosPath.DefaultBehaviorType fDefaultMissingParts)
    {
        int defaultParts;
        if (fDefaultMissingParts == DosPath.DefaultBehaviorType.DefaultMissingParts)
        {
            defaultParts = 1;
        }
        else
        {
            defaultParts = 0;
        }
        *((sbyte*)self) = (sbyte)(defaultParts != 0 ? 1 : 0);
        ClearDosPathParts(self);
        return self;
    }

    /// <summary>
    /// Writes a 0 into the first byte of the buffers at offsets 1, 261, 264, 520 and 776, so each
    /// reads as an empty null-terminated string. The remaining bytes of each buffer keep their old
    /// data.
    /// </summary>
    internal static unsafe void ClearDosPathParts(DosPath* self)
    {
        *((sbyte*)((nint)self + 776 + unchecked(1 * 0))) = 0;
        *((sbyte*)((nint)self + 520 + unchecked(1 * 0))) = 0;
        *((sbyte*)((nint)self + 264 + unchecked(1 * 0))) = 0;
        *((sbyte*)((nint)self + 261 + unchecked(1 * 0))) = 0;
        *((sbyte*)((nint)self + 1 + unchecked(1 * 0))) = 0;
    }

    /// <summary>
    /// The DosPath is embedded at offset 4 of Filename.
    /// </summary>
    internal static unsafe void ClearFilenameDosPath(Filename* self)
    {
        ClearDosPathParts((DosPath*)((nint)self + 4));
    }

    /// <summary>
    /// Two licenses are equal only when both the string at offset 0 and the string at offset 24
    /// match under dac. The &amp;&amp; stops at the first mismatch, so the second comparison runs
    /// only if the first passes.
    /// </summary>
    internal static unsafe bool LicensesEqual(FNELicense* self, FNELicense* rhs)
    {
        int equal;
        if (dac((std.BasicString*)self, (std.BasicString*)rhs) && dac((std.BasicString*)((nint)self + 24), (std.BasicString*)((nint)rhs + 24)))
        {
            equal = 1;
        }
        else
        {
            equal = 0;
        }
        var result = equal != 0;
        return result;
    }

    /// <summary>
    /// Returns the string at offset 0, the one LicensesEqual compares first. It returns a pointer
    /// into the license, not a copy.
    /// </summary>
    internal static unsafe std.BasicString* GetLicenseName(FNELicense* self)
    {
        var name = (std.BasicString*)self;
        return name;
    }

    /// <summary>
    /// Returns the string at offset 24, the one LicensesEqual compares second.
    /// </summary>
    internal static unsafe std.BasicString* GetLicenseDescription(FNELicense* self)
    {
        var description = (std.BasicString*)((nint)self + 24);
        return description;
    }

    /// <summary>
    /// Any nonzero byte at offset 48 counts as activated, not only 1.
    /// </summary>
    internal static unsafe bool IsLicenseActivated(FNELicense* self)
    {
        var activated = *(((byte*)self) + 48) != 0;
        return activated;
    }

    /// <summary>
    /// Returns a pointer into the license, not a copy; this tm at offset 52 is what
    /// GetTimebombExpiration converts.
    /// </summary>
    internal static unsafe tm* GetLicenseExpiration(FNELicense* self)
    {
        var expiration = (tm*)((nint)self + 52);
        return expiration;
    }

    /// <summary>
    /// Reads the byte at offset 49, the same flag GetTimebombExpiration tests directly.
    /// </summary>
    internal static unsafe bool IsLicenseTimebombed(FNELicense* self)
    {
        var timebombed = *(((byte*)self) + 49) != 0;
        return timebombed;
    }

    /// <summary>
    /// eic is called on self before the address of the license at offset 32 is formed, and it runs
    /// on every call. CountActivatedLicenses and CountPendingLicenses make the same call first.
    /// </summary>
    internal static unsafe FNELicense* GetActivationLicense(FNEActivationHelperBase* self)
    {
        eic(self);
        var license = (FNELicense*)((nint)self + 32);
        return license;
    }

    /// <summary>
    /// Returns 0 when the timebomb byte is clear; otherwise it converts the license's expiration tm
    /// with FNEGetTimebombFromExpirationDate. Because GetActivationLicense is called twice on that
    /// path, eic runs twice.
    /// </summary>
    internal static unsafe long GetTimebombExpiration(FNEActivationHelperBase* self)
    {
        var expiration = 0L;
        long result;
        FNELicense* license;
        byte timebombed;
        var current = GetActivationLicense(self);
        timebombed = *(((byte*)current) + 49);
        if (timebombed != 0)
        {
            license = GetActivationLicense(self);
            expiration = FNEGetTimebombFromExpirationDate((tm*)((nint)license + 52));
        }
        result = expiration;
        return result;
    }

    /// <summary>
    /// The list's begin and end words sit at offsets 8 and 12 of self. Elements are 88 bytes, so a
    /// gap of 264 bytes gives 3.
    /// </summary>
    internal static unsafe int CountActivatedLicenses(FNEActivationHelperBase* self)
    {
        eic(self);
        var list = (std.ContainerData*)((nint)self + 8);
        var count = (*((int*)((nint)list + 4)) - *((int*)list)) / 88;
        return count;
    }

    /// <summary>
    /// Same arithmetic as CountActivatedLicenses, applied to the list at offset 20, whose begin and
    /// end words are at 20 and 24.
    /// </summary>
    internal static unsafe int CountPendingLicenses(FNEActivationHelperBase* self)
    {
        eic(self);
        var list = (std.ContainerData*)((nint)self + 20);
        var count = (*((int*)((nint)list + 4)) - *((int*)list)) / 88;
        return count;
    }

    /// <summary>
    /// Checks the three feature names in a fixed order and stops at the first match. A match writes
    /// product and level codes and returns a distinct value (1, 2 or 4); with no match it returns 0
    /// and leaves prod and lev as they were.
    /// </summary>
    internal static unsafe int MapFeatureToProduct(std.BasicString* featureName, ProdCode* prod, LevCode* lev)
    {
        int result;
        sbyte* primeFeature;
        sbyte* cdProfessionalFeature;
        sbyte* coProfessionalFeature;
        coProfessionalFeature = FNE_Feature_co_profe;
        if (dac(featureName, coProfessionalFeature))
        {
            *((int*)prod) = 31;
            *((int*)lev) = 1;
            result = 1;
        }
        else
        {
            cdProfessionalFeature = FNE_Feature_cd_profe;
            if (dac(featureName, cdProfessionalFeature))
            {
                *((int*)prod) = 30;
                *((int*)lev) = 1;
                result = 2;
            }
            else
            {
                primeFeature = FNE_Feature_cd_prime;
                if (dac(featureName, primeFeature))
                {
                    *((int*)prod) = 0;
                    *((int*)lev) = 2;
                    result = 4;
                }
                else
                {
                    result = 0;
                }
            }
        }
        return result;
    }

    internal static unsafe void SetActivationUrl(FNEActivationHelperBase* self, std.BasicString* inURL)
    {
        return;
    }

    /// <summary>
    /// Offset 8 is the same member CountActivatedLicenses counts; here ein searches it for feature.
    /// </summary>
    internal static unsafe bool IsFeatureActivated(FNEActivationHelperBase* self, FNELicense* feature)
    {
        var result = ein((std.ActivatedLicenseSet*)((nint)self + 8), feature);
        return result;
    }

    /// <summary>
    /// self is not read; the search runs only over the set passed in, keyed by name through eio.
    /// </summary>
    internal static unsafe bool IsFeatureInActivatedSet(FNEActivationHelperBase* self, std.ActivatedLicenseSet* activatedLicenses, std.BasicString* featureName)
    {
        var result = eio(activatedLicenses, featureName);
        return result;
    }

    /// <summary>
    /// Releases the member at offset 104 through ejf, then frees it through DestroyIos.
    /// </summary>
    internal static unsafe void ReleaseActivationList(std.ActivationList* self)
    {
        ejf((std.ActivationList*)((nint)self + 104));
        DestroyIos((std.ReleaseHelper*)((nint)self + 104));
    }

    /// <summary>
    /// Reads the 4-byte word at offset 80 (4 + 76); any nonzero value reports a pending activation.
    /// </summary>
    internal static unsafe bool HasActivationPending(std.ActivationList* self)
    {
        byte pending;
        if (*((int*)((nint)self + 4 + 76)) != 0)
        {
            pending = 1;
        }
        else
        {
            pending = 0;
        }
        var result = pending != 0;
        return result;
    }

    /// <summary>
    /// Steps the stored address by 88 bytes, the element size that CountActivatedLicenses and
    /// CountPendingLicenses divide by. It returns the cursor itself so calls can be chained.
    /// </summary>
    internal static unsafe std.BufferCursor* AdvanceBufferCursor(std.BufferCursor* self)
    {
        *((int*)self) = *((int*)self) + 88;
        var result = self;
        return result;
    }
}
