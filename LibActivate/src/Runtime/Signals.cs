using System;

// boost.signals2 connections, tracked-object variants, boost::function and boost.exception pieces, with the
// pointer size ps (4 in the 32-bit build, 8 in the 64-bit build). A connection is a weak_ptr to its body: body,
// then count.
// connection_body_base: vptr, _connected at ps, m_slot_refcount at 4 * ps; vtable slots 2 lock, 3 unlock,
// 4 release_slot (writes a shared_ptr<void> to its second argument).
internal unsafe partial class Module1
{
    // garbage_collecting_lock: auto_buffer<shared_ptr<void>, store_n_objects<10>> (inline storage, capacity_ at
    // 20 * ps, buffer_ at 21 * ps, size_ at 22 * ps), then the unique_lock.
    private static byte* GarbagePush(void* lockArg, int ps)
    {
        ulong cap = Rd(lockArg, 20 * ps, ps), size = Rd(lockArg, 22 * ps, ps);
        byte* data = (byte*)Rd(lockArg, 21 * ps, ps);
        if (size == cap)
        {
            byte* fresh = (byte*)@new(cap * 4 * (ulong)(2 * ps));
            memmove(fresh, data, size * (ulong)(2 * ps));
            if (data != lockArg)
                LowFree(data);
            Wr(lockArg, 20 * ps, ps, cap * 4);
            Wr(lockArg, 21 * ps, ps, (ulong)fresh);
            data = fresh;
        }
        byte* slot = data + size * (ulong)(2 * ps);
        memset(slot, 0, (uint)(2 * ps));
        Wr(lockArg, 22 * ps, ps, size + 1);
        return slot;
    }

    private static void DecSlotRefcount(void* body, void* lockArg, int ps)
    {
        uint* refs = (uint*)((byte*)body + 4 * ps);
        if (--*refs == 0)
            Virtual<Action<IntPtr, IntPtr>>(body, 4, ps)((IntPtr)body, (IntPtr)GarbagePush(lockArg, ps));
    }

    internal static void DecrementSlotRefcount(boost.signals2.detail.connection_body_base* body, boost.signals2.detail.hk* lockArg)
    {
        DecSlotRefcount(body, lockArg, 4);
    }

    // connection::disconnect: lock the weak body; under its mutex mark it disconnected; the released slot is
    // dropped only after unlocking.
    private static void Disconnect(void* handle, int ps)
    {
        void* body = (void*)Rd(handle, 0, ps), pi = (void*)Rd(handle, ps, ps);
        if (pi == null || !AddRefLock(pi, ps))
            return;
        byte* lockArg = (byte*)@new((ulong)(26 * ps));
        Wr(lockArg, 20 * ps, ps, 10);
        Wr(lockArg, 21 * ps, ps, (ulong)lockArg);
        Wr(lockArg, 22 * ps, ps, 0);
        try
        {
            Virtual<Action<IntPtr>>(body, 2, ps)((IntPtr)body);
            try
            {
                if (ps == 4)
                {
                    DisconnectBody((boost.signals2.detail.connection_body_base*)body, (boost.signals2.detail.hk*)lockArg);
                }
                else if (*((byte*)body + ps) != 0)
                {
                    *((byte*)body + ps) = 0;
                    DecSlotRefcount(body, lockArg, ps);
                }
            }
            finally
            {
                Virtual<Action<IntPtr>>(body, 3, ps)((IntPtr)body);
            }
            byte* data = (byte*)Rd(lockArg, 21 * ps, ps);
            for (ulong n = Rd(lockArg, 22 * ps, ps); n > 0; n--)
                SharedRelease((void*)Rd(data, (long)(n - 1) * 2 * ps + ps, ps), ps);
            if (data != lockArg)
                LowFree(data);
        }
        finally
        {
            LowFree(lockArg);
            SharedRelease(pi, ps);
        }
    }

    internal static void DisconnectHandle(boost.ConnectionHandle* handle)
    {
        Disconnect(handle, 4);
    }

    internal static void coq(boost.signals2.connection* c)
    {
        Disconnect(c, 4);
    }

    internal static void DisconnectConnection64(boost.signals2.connection* c)
    {
        Disconnect(c, 8);
    }

    // The connection's move: the weak handles are swapped, then the source is reset (ResetConnectionHandle).
    internal static void SwapConnectionHandles(boost.ConnectionHandle* dst, boost.ConnectionHandle* src)
    {
        SwapBytes(dst, src, 8);
    }

    internal static void SwapConnectionHandles64(boost.hg* dst, boost.hg* src)
    {
        SwapBytes(dst, src, 16);
    }

    internal static void ResetConnectionHandle(boost.ConnectionHandle* handle)
    {
        WeakReset(handle, 4);
    }

    internal static void ResetConnectionHandle64(boost.hg* handle)
    {
        WeakReset(handle, 8);
    }

    private static void WeakReset(void* weak, int ps)
    {
        void* pi = (void*)Rd(weak, ps, ps);
        Wr(weak, 0, ps, 0);
        Wr(weak, ps, ps, 0);
        WeakRelease(pi, ps);
    }

    // ~weak_ptr for the first two alternatives of the tracked-object variant.
    internal static void DestroyWeakPtrFirst(boost.ConnectionHandleFirst* weak)
    {
        WeakRelease((void*)*(uint*)((byte*)weak + 4), 4);
    }

    internal static void DestroyWeakPtrSecond(boost.ConnectionHandleSecond* weak)
    {
        WeakRelease((void*)*(uint*)((byte*)weak + 4), 4);
    }

    internal static void DestroyWeakPtrFirst64(boost.ha* weak)
    {
        WeakRelease(*(void**)((byte*)weak + 8), 8);
    }

    internal static void DestroyWeakPtrSecond64(boost.he* weak)
    {
        WeakRelease(*(void**)((byte*)weak + 8), 8);
    }

    // foreign_void_weak_ptr holds a scoped_ptr to its impl, deleted through the impl's virtual destructor (slot 0,
    // flag 1 frees it); flag bit 0 of the call frees the holder itself.
    internal static void DestroyForeignVoidWeakPtr(boost.signals2.detail.foreign_void_weak_ptr* weak, uint flags)
    {
        ForeignWeakDestroy(weak, flags, 4);
    }

    internal static void DestroyForeignVoidWeakPtr64(boost.signals2.detail.foreign_void_weak_ptr* weak, uint flags)
    {
        ForeignWeakDestroy(weak, flags, 8);
    }

    private static void ForeignWeakDestroy(void* weak, uint flags, int ps)
    {
        void* impl = (void*)Rd(weak, 0, ps);
        if (impl != null)
            Virtual<Action<IntPtr, uint>>(impl, 0, ps)((IntPtr)impl, 1u);
        if ((flags & 1u) != 0u)
            LowFree(weak);
    }

    // slot_base: a vector of tracked-object variants (which, then the alternative at ps), each destroyed.
    internal static void DestroySlotBase(std.ListNodeBase* slot)
    {
        TrackedVectorDestroy(slot, 4);
    }

    internal static void DestroySlotBase64(std.hc* slot)
    {
        TrackedVectorDestroy(slot, 8);
    }

    private static void TrackedVectorDestroy(void* vector, int ps)
    {
        byte* first = (byte*)Rd(vector, 0, ps), last = (byte*)Rd(vector, ps, ps);
        for (byte* e = first; e < last; e += 3 * ps)
        {
            if (ps == 4)
            {
                DestroyVariantContents((boost.FallbackTypeHolder*)e);
                continue;
            }
            int which = *(int*)e < 0 ? -(*(int*)e + 1) : *(int*)e;
            if (which == 0)
                DestroyWeakPtrFirst64((boost.ha*)(e + 8));
            else if (which == 1)
                DestroyWeakPtrSecond64((boost.he*)(e + 8));
            else if (which == 2)
                DestroyForeignVoidWeakPtr64((boost.signals2.detail.foreign_void_weak_ptr*)(e + 8), 0u);
            else
                VariantForcedReturn();
        }
        LowFree(first);
        Wr(vector, 0, ps, 0);
        Wr(vector, ps, ps, 0);
        Wr(vector, 2 * ps, ps, 0);
    }

    // boost::function::clear: the vtable word (bit 0: trivially copied, nothing to destroy), then the functor;
    // the vtable's first word is the manager, called (in, out, op) with op 2 to destroy.
    internal static void ClearFunction(boost.Resettable* function)
    {
        FunctionClear(function, 4);
    }

    internal static void ClearFunction64(boost.yk* function)
    {
        FunctionClear(function, 8);
    }

    private static void FunctionClear(void* function, int ps)
    {
        ulong vtable = Rd(function, 0, ps);
        if (vtable == 0)
            return;
        if ((vtable & 1) == 0)
        {
            IntPtr functor = (IntPtr)((byte*)function + ps);
            NativeFunction<Action<IntPtr, IntPtr, int>>(Rd((void*)vtable, 0, ps))(functor, functor, 2);
        }
        Wr(function, 0, ps, 0);
    }

    // The stored slot functor is one pointer-sized word, copied bit-wise (CopyFunctionBuffer); destroying it
    // leaves the buffer empty.
    internal static void DestroySlotFunctor(std.ValueSlot* functor)
    {
        *(uint*)functor = 0;
    }

    private static type_info* slotFunctorType;

    // functor_manager for that functor: clone, move, destroy, check_functor_type (out's type_info pointer
    // against this functor's; match gives in as obj_ptr), get_functor_type (type, then two qualifier flags).
    internal static void ManageSlotFunctor(boost.detail.function.function_buffer* input, boost.detail.function.function_buffer* output, boost.detail.function.functor_manager_operation_type op)
    {
        FunctorManage(input, output, op, 4);
    }

    internal static void ManageSlotFunctor64(boost.detail.function.function_buffer* input, boost.detail.function.function_buffer* output, boost.detail.function.functor_manager_operation_type op)
    {
        FunctorManage(input, output, op, 8);
    }

    private static void FunctorManage(void* input, void* output, boost.detail.function.functor_manager_operation_type op, int ps)
    {
        if (slotFunctorType == null)
        {
            byte* t = (byte*)@new(48u);
            memset(t, 0, 48u);
            sbyte* name = (sbyte*)t + 2 * ps;
            foreach (char c in ".?AUslot_functor@@")
                *name++ = (sbyte)c;
            slotFunctorType = (type_info*)t;
        }
        switch (op)
        {
            case boost.detail.function.functor_manager_operation_type.clone_functor_tag:
            case boost.detail.function.functor_manager_operation_type.move_functor_tag:
                Wr(output, 0, ps, Rd(input, 0, ps));
                if (op == boost.detail.function.functor_manager_operation_type.move_functor_tag)
                    Wr(input, 0, ps, 0);
                break;
            case boost.detail.function.functor_manager_operation_type.destroy_functor_tag:
                Wr(output, 0, ps, 0);
                break;
            case boost.detail.function.functor_manager_operation_type.check_functor_type_tag:
                type_info* asked = (type_info*)Rd(output, 0, ps);
                bool same = asked == slotFunctorType || ps == 4 && TypeInfoEquals(asked, slotFunctorType);
                Wr(output, 0, ps, same ? (ulong)input : 0);
                break;
            default:
                Wr(output, 0, ps, (ulong)slotFunctorType);
                *((byte*)output + ps) = 0;
                *((byte*)output + ps + 1) = 0;
                break;
        }
    }

    // refcount_ptr<error_info_container>::adopt: release the old container, keep and add_ref the new one
    // (the container's vtable: add_ref slot 3, release slot 4).
    internal static void AdoptErrorInfoContainer(boost.exception_detail.refcount_ptr* holder, boost.exception_detail.error_info_container* px)
    {
        if (holder->px_ != null)
            Virtual<Action<IntPtr>>(holder->px_, 4)((IntPtr)holder->px_);
        holder->px_ = px;
        if (px != null)
            Virtual<Action<IntPtr>>(px, 3)((IntPtr)px);
    }

    internal static bool hdq(boost.typeindex.stl_type_index* left, boost.typeindex.stl_type_index* right)
    {
        return StlTypeIndexEquals(left, right);
    }

    // auto_buffer<shared_ptr<void>, store_n_objects<10>>: a buffer other than the inline storage came from the heap.
    internal static void FreeAutoBuffer(boost.signals2.detail.jz* holder, boost.hb* buffer)
    {
        if ((void*)buffer != holder)
            LowFree(buffer);
    }

    // Copies a range of shared_ptr<void> (16 bytes each) into raw storage: each copy is one more use.
    internal static void CopySharedPtrRange(boost.hb* first, boost.hb* last, boost.hb* dest)
    {
        for (byte* s = (byte*)first, d = (byte*)dest; s < (byte*)last; s += 16, d += 16)
        {
            *(ulong*)d = *(ulong*)s;
            *(ulong*)(d + 8) = *(ulong*)(s + 8);
            if (*(ulong*)(s + 8) != 0)
                System.Threading.Interlocked.Increment(ref *(int*)(*(byte**)(s + 8) + 8));
        }
    }
}
